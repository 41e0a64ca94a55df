/*
 * Wraps one Check_Call_Type DTO in data, built empty, around a given DTO, or loaded through the
 * data layer by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Check_Call_Type class
    /// </summary>
	public class Check_Call_Type : IEntity<Check_Call_TypeDTO>
    {
        #region Constructors
        public Check_Call_Type()
        {
            data = new Check_Call_TypeDTO();
        }
        public Check_Call_Type(Check_Call_TypeDTO dto)
        {
            data = dto;
        }
        public Check_Call_Type(string code)
        {
            // The code string is handed to GetObject as the key of the single record to read.
            data = DataLayer.GetDataLayer.GetObject<Check_Call_TypeDTO>(code);
        }
        #endregion
        #region Properties
        public Check_Call_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
