/*
 * Wraps one WorkingDaysDTO record, which is either blank, handed in, or fetched from the data
 * layer by its code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingDays class
    /// </summary>
	public class WorkingDays : IEntity<WorkingDaysDTO>
    {
        #region Constructors
        public WorkingDays()
        {
            data = new WorkingDaysDTO();
        }
        public WorkingDays(WorkingDaysDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Unlike the Terminals lookup, no filter text is given here, and the code alone is passed
        /// to GetObject.
        /// </summary>
        public WorkingDays(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<WorkingDaysDTO>(code);
        }
        #endregion
        #region Properties
        public WorkingDaysDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
