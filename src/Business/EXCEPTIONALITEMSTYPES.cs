/*
 * Wraps one EXCEPTIONALITEMSTYPESDTO record with validation, save and delete steps that all act on
 * the shared data property. Callers run Validate before SaveRecord. Validate checks the name and
 * the company list. SaveRecord writes the record, then rewrites its company links and its EIG link
 * using the code the save produced. A record loaded through the int constructor can be edited and
 * saved in place.
 */
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EXCEPTIONALITEMSTYPES class
    /// </summary>
	public class EXCEPTIONALITEMSTYPES : IEntity<EXCEPTIONALITEMSTYPESDTO>
    {
        #region Constructors
        public EXCEPTIONALITEMSTYPES()
        {
            data = new EXCEPTIONALITEMSTYPESDTO();
        }
        public EXCEPTIONALITEMSTYPES(EXCEPTIONALITEMSTYPESDTO dto)
        {
            data = dto;
        }

        public EXCEPTIONALITEMSTYPES(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<EXCEPTIONALITEMSTYPESDTO>(code);
        }

        #endregion
        #region Properties
        public EXCEPTIONALITEMSTYPESDTO data { get; set; }

        #endregion
        #region Methods

        public void Validate(List<string> companies)
        {
            if (data.EXI_Name == "" || data.EXI_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "EXI_Name");
                return;
            }

            // Reached only once the name is known to be non-empty, and the record's EXI_Code goes
            // to the repository check together with the name.
            if (EXCEPTIONALITEMSTYPESRepository.Instance.CheckEXCEPTIONALITEMSTYPESNameExists(data.EXI_Code, data.EXI_Name))
            {
                LanguageHelper.RaiseException("Value already exists", "EXI_Name");
                return;
            }
            
            if (companies == null || companies.Count == 0)
            {
                LanguageHelper.RaiseException("Field is mandatory", "companies");
                return;
            }
        }

        public void SaveRecord(List<string> companies, Link_EIG2EXI link)
        {
            data.Save();
           
            // Save is expected to fill EXI_Code for a new record, so a value of zero or below
            // after saving is treated as a failed write.
            if (data.EXI_Code <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }


            Link_CMP2EXIRepository.Instance.AddCompaniesListByCode(data.EXI_Code, companies);


            // DeleteByCode runs before the passed link is written. It runs even when no group is
            // chosen, meaning LEG2EI_EIG_ID is zero or less.
            Link_EIG2EXIRepository.Instance.DeleteByCode(data.EXI_Code);
            if (link.data.LEG2EI_EIG_ID > 0)
            {
                    // The link gets this record's code only here, after Save has produced it.
                    link.data.LEG2EI_EXI_Code = data.EXI_Code;
                    link.data.Save();
            }
        }

        public void DeleteRecord()
        {
            data.Delete();
        }

        #endregion
    }
}
