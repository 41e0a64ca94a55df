/*
 * Wraps one WorkingPlanDaysDTO record with no lookup of its own, unlike WorkingPlanDay, which can
 * load by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingPlanDays class
    /// </summary>
	public class WorkingPlanDays : IEntity<WorkingPlanDaysDTO>
    {
        #region Constructors
        public WorkingPlanDays()
        {
            data = new WorkingPlanDaysDTO();
        }
        /// <summary>
        /// Stores the caller's record unchanged.
        /// </summary>
        public WorkingPlanDays(WorkingPlanDaysDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public WorkingPlanDaysDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
