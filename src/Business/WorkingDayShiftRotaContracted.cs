/*
 * Wraps one WorkingDayShiftRotaContractedDTO record. The class only stores it, whether created
 * blank or passed in by the caller.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingDayShiftRotaContracted class
    /// </summary>
	public class WorkingDayShiftRotaContracted : IEntity<WorkingDayShiftRotaContractedDTO>
    {
        #region Constructors
        /// <summary>
        /// Wrap relies on this parameterless constructor and then replaces the blank record with
        /// the fetched one.
        /// </summary>
        public WorkingDayShiftRotaContracted()
        {
            data = new WorkingDayShiftRotaContractedDTO();
        }
        public WorkingDayShiftRotaContracted(WorkingDayShiftRotaContractedDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public WorkingDayShiftRotaContractedDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
