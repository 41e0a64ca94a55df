/*
 * Holds one Check_Call_Inclusions DTO in data, created empty or around a given DTO, with no
 * loading or saving of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Check_Call_Inclusions class
    /// </summary>
	public class Check_Call_Inclusions : IEntity<Check_Call_InclusionsDTO>
    {
        #region Constructors
        public Check_Call_Inclusions()
        {
            data = new Check_Call_InclusionsDTO();
        }
        public Check_Call_Inclusions(Check_Call_InclusionsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Check_Call_InclusionsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
