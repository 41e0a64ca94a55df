/*
 * Wraps one absentee record in data and adds a total of paid and unpaid time, plus save and delete
 * calls that act on the DTO itself.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AbsenteeRecords class
    /// </summary>
	public class AbsenteeRecords : IEntity<AbsenteeRecordsDTO>
    {
        #region Constructors
        public AbsenteeRecords()
        {
            data = new AbsenteeRecordsDTO();
        }
        public AbsenteeRecords(AbsenteeRecordsDTO dto)
        {
            data = dto;
        }
        public AbsenteeRecords(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<AbsenteeRecordsDTO>(id);
        }
        #endregion
        #region Properties
        public AbsenteeRecordsDTO data { get; set; }

        /// <summary>
        /// Paid plus unpaid minutes; a missing value counts as zero.
        /// </summary>
        public int ABR_Time_plus_Time_Unpaid
        {
            // For example, ABR_Time 45 with ABR_Time_Unpaid null gives 45 + 0 = 45.
            get { return data.ABR_Time.GetValueOrDefault() + data.ABR_Time_Unpaid.GetValueOrDefault(); }
        }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // An ABR_Id at or below zero after Save is taken as a failed save, so a new record
            // whose key stays 0 is reported through LanguageHelper.RaiseException.
            if (data.ABR_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
        #endregion
    }
}
