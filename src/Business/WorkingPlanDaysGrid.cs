/*
 * Holds one WorkingPlanDaysGridDTO row in data. The class adds only the IEntity shape that the
 * Wrap helpers fill.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingPlanDaysGrid class
    /// </summary>
	public class WorkingPlanDaysGrid : IEntity<WorkingPlanDaysGridDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts data as an empty row rather than null.
        /// </summary>
        public WorkingPlanDaysGrid()
        {
            data = new WorkingPlanDaysGridDTO();
        }
        public WorkingPlanDaysGrid(WorkingPlanDaysGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public WorkingPlanDaysGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
