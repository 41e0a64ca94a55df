/*
 * Exposes a SubWorkingPlanDayDTO through data. The parameterless constructor starts with an empty
 * DTO, and the other stores the caller's DTO unchanged. The class has no loading or saving of its
 * own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SubWorkingPlanDay class
    /// </summary>
	public class SubWorkingPlanDay : IEntity<SubWorkingPlanDayDTO>
    {
        #region Constructors
        public SubWorkingPlanDay()
        {
            data = new SubWorkingPlanDayDTO();
        }
        public SubWorkingPlanDay(SubWorkingPlanDayDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SubWorkingPlanDayDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
