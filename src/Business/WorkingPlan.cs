/*
 * Wraps one WorkingPlanDTO record, which is blank, supplied, or loaded by code through the shared
 * data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingPlan class
    /// </summary>
	public class WorkingPlan : IEntity<WorkingPlanDTO>
    {
        #region Constructors
        public WorkingPlan()
        {
            data = new WorkingPlanDTO();
        }
        public WorkingPlan(WorkingPlanDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// The code string is the only argument to GetObject, which decides how it selects the
        /// record.
        /// </summary>
        public WorkingPlan(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<WorkingPlanDTO>(code);
        }
        #endregion
        #region Properties
        public WorkingPlanDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
