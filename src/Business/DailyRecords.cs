/*
 * Wraps one daily record DTO, made empty or around a given DTO, and offers SaveRecord to persist
 * it.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DailyRecords class
    /// </summary>
	public class DailyRecords : IEntity<DailyRecordsDTO>
    {
        #region Constructors
        public DailyRecords()
        {
            data = new DailyRecordsDTO();
        }
        public DailyRecords(DailyRecordsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DailyRecordsDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Delegates to the DTO's own Save and does not check whether it succeeded.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }
        #endregion
    }
}
