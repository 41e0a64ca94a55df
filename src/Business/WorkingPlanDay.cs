/*
 * Holds one WorkingPlanDayDTO record, which is built blank, taken from the caller, or loaded
 * through the data layer by a code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingPlanDay class
    /// </summary>
	public class WorkingPlanDay : IEntity<WorkingPlanDayDTO>
    {
        #region Constructors
        public WorkingPlanDay()
        {
            data = new WorkingPlanDayDTO();
        }
        public WorkingPlanDay(WorkingPlanDayDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Passes the code to GetObject as it is. No parameters or WHERE text are built here.
        /// </summary>
        public WorkingPlanDay(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<WorkingPlanDayDTO>(code);
        }
        #endregion
        #region Properties
        public WorkingPlanDayDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
