/*
 * Wraps a SubWorkingPlanDayGridDTO as the entity's data. It is created empty by default or taken
 * as passed from the caller, and it is never loaded from or written to the data layer by this
 * class.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SubWorkingPlanDayGrid class
    /// </summary>
	public class SubWorkingPlanDayGrid : IEntity<SubWorkingPlanDayGridDTO>
    {
        #region Constructors
        public SubWorkingPlanDayGrid()
        {
            data = new SubWorkingPlanDayGridDTO();
        }
        public SubWorkingPlanDayGrid(SubWorkingPlanDayGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SubWorkingPlanDayGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
