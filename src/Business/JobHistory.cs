/*
 * Wraps a JobHistoryDTO so one record can be created, loaded by id, saved or deleted; the DTO's
 * Save and Delete do the storage.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class JobHistory : IEntity<JobHistoryDTO>
    {
        public JobHistoryDTO data { get; set; }

        public JobHistory()
        {
            data = new JobHistoryDTO();
        }

        /// <summary>
        /// The unused bool only distinguishes this clock-number overload from JobHistory(int id).
        /// </summary>
        public JobHistory(int clockNo, bool x)
        {
            data = new JobHistoryDTO(clockNo);
        }

        public JobHistory(JobHistoryDTO dto)
        {
            data = dto;
        }

        public JobHistory(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<JobHistoryDTO>(id);
        }


        public void SaveRecord()
        {
            data.Save();
            // A JBH_Id at or below zero after Save is reported as a failed save.
            if (data.JBH_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
