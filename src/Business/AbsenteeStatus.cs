/*
 * Holds one absentee-status DTO in data, created empty or wrapping a given one, with no loading or
 * saving of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AbsenteeStatus class
    /// </summary>
	public class AbsenteeStatus : IEntity<AbsenteeStatusDTO>
    {
        #region Constructors
        public AbsenteeStatus()
        {
            data = new AbsenteeStatusDTO();
        }
        public AbsenteeStatus(AbsenteeStatusDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AbsenteeStatusDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
