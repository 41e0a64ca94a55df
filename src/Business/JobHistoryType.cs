/*
 * Wraps one JobHistoryTypeDTO record with validation, save and delete steps over the shared data
 * property. Validate stops at the first failing rule: an empty JBT_Name, a name the repository
 * reports as taken, or a null or empty company list. SaveRecord writes the record, checks that
 * JBT_Code came back positive, and then links that code to the given companies.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// JobHistoryType class
    /// </summary>
	public class JobHistoryType : IEntity<JobHistoryTypeDTO>
    {
        #region Constructors

        public JobHistoryType()
        {
            data = new JobHistoryTypeDTO();
        }
        public JobHistoryType(JobHistoryTypeDTO dto)
        {
            data = dto;
        }

        public JobHistoryType(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<JobHistoryTypeDTO>(code);
        }

        #endregion
        #region Properties
        public JobHistoryTypeDTO data { get; set; }

        #endregion
        #region Methods

        public void Validate(List<string> companies)
        {
            if (data.JBT_Name == "" || data.JBT_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "JBT_Name");
                return;
            }

            if (JobHistoryTypeRepository.Instance.CheckJobHistoryTypeNameExists(data.JBT_Code, data.JBT_Name))
            {
                LanguageHelper.RaiseException("Value already exists", "JBT_Name");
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
           
            if (data.JBT_Code <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }
        
   
            // Follows the code check because the links need the code that the save of a new record
            // produced.
            Link_CMP2JBTRepository.Instance.AddCompaniesListByCode(data.JBT_Code, companies);
        }

        public void DeleteRecord()
        {
            data.Delete();
        }

        #endregion
    }
}
