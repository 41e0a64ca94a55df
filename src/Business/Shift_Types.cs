/*
 * Holds a Shift_TypesDTO in data, which may be new and empty, supplied by the caller, or fetched
 * by code through the shared data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Shift_Types class
    /// </summary>
	public class Shift_Types : IEntity<Shift_TypesDTO>
    {
        #region Constructors
        public Shift_Types()
        {
            data = new Shift_TypesDTO();
        }
        public Shift_Types(Shift_TypesDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Data becomes exactly what GetObject returns for this code, with no check afterwards.
        /// </summary>
        public Shift_Types(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<Shift_TypesDTO>(code);
        }
        #endregion
        #region Properties
        public Shift_TypesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
