/*
 * Wraps one JobsDTO record with validation, save and delete steps. Records are keyed by the
 * numeric JOB_Id but must also carry a unique string JOB_Code and a JOB_Name. Validate checks
 * these in that order, then requires at least one company, and returns at the first failure.
 * SaveRecord writes the record and links its JOB_Id to the companies.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Jobs class
    /// </summary>
	public class Jobs : IEntity<JobsDTO>
    {
        #region Constructors
        public Jobs()
        {
            data = new JobsDTO();

        }
        public Jobs(JobsDTO dto)
        {
            data = dto;

        }
        public Jobs(int Id)
        {
            data = DataLayer.GetDataLayer.GetObject<JobsDTO>(Id);

        }
        #endregion
        #region Properties
        public JobsDTO data { get; set; }

        #endregion
        #region Methods

        public void Validate(List<string> companies)
        {
            if (data.JOB_Code == "" || data.JOB_Code == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "JOB_Code");
                return;
            }

            // Uniqueness is checked on JOB_Code, with JOB_Id passed as well. The name is only
            // required and is not checked for duplicates.
            if (JobsRepository.Instance.CheckJobsCodeExists(data.JOB_Id, data.JOB_Code))
            {
                LanguageHelper.RaiseException("Value already exists", "JOB_Code");
                return;
            }

            if (data.JOB_Name == "" || data.JOB_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "JOB_Name");
                return;
            }

            if (companies == null || companies.Count == 0)
            {
                LanguageHelper.RaiseException("Field is mandatory", "companies");
                return;
            }
        }

        public void SaveRecord(List<string> companies)
        {
            data.Save();


            // Only exactly 0 counts as a failed save here, while the other classes in this set
            // also reject negative keys.
            if (data.JOB_Id == 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }

            Link_CMP2JOBRepository.Instance.AddCompaniesListByCode(data.JOB_Id, companies);
        }

        public void DeleteRecord()
        {
            data.Delete();
        }

        #endregion
    }
}
