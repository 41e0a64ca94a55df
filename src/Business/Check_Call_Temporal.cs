/*
 * Holds one Check_Call_Temporal DTO in data, created empty or around a given DTO, with no loading
 * or saving here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Check_Call_Temporal class
    /// </summary>
	public class Check_Call_Temporal : IEntity<Check_Call_TemporalDTO>
    {
        #region Constructors
        public Check_Call_Temporal()
        {
            data = new Check_Call_TemporalDTO();
        }
        public Check_Call_Temporal(Check_Call_TemporalDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Check_Call_TemporalDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
