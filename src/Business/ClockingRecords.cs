/*
 * Holds one clocking-record DTO in data, created empty or around a given DTO, without any loading
 * or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// ClockingRecords class
    /// </summary>
	public class ClockingRecords : IEntity<ClockingRecordsDTO>
    {
        #region Constructors
        public ClockingRecords()
        {
            data = new ClockingRecordsDTO();
        }
        public ClockingRecords(ClockingRecordsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ClockingRecordsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
