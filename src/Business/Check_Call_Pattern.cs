/*
 * Holds one Check_Call_Pattern DTO in data, created empty or around a given DTO, without loading
 * or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Check_Call_Pattern class
    /// </summary>
	public class Check_Call_Pattern : IEntity<Check_Call_PatternDTO>
    {
        #region Constructors
        public Check_Call_Pattern()
        {
            data = new Check_Call_PatternDTO();
        }
        public Check_Call_Pattern(Check_Call_PatternDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Check_Call_PatternDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
