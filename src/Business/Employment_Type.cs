/*
 * Holds one Employment_TypeDTO record for IEntity callers, created empty or around a given DTO;
 * storage is not touched here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Employment_Type class
    /// </summary>
	public class Employment_Type : IEntity<Employment_TypeDTO>
    {
        #region Constructors
        /// <summary>
        /// Gives a blank record ready to fill.
        /// </summary>
        public Employment_Type()
        {
            data = new Employment_TypeDTO();
        }
        public Employment_Type(Employment_TypeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Employment_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
