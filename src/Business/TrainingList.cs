/*
 * Wraps a TrainingListDTO whose saved record is then linked to a set of company codes. Validate
 * checks for a name, for a name not already used, and for at least one company, stopping at the
 * first failure. SaveRecord saves the list before it links the companies.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class TrainingList : IEntity<TrainingListDTO>
    {
        public TrainingList()
        {
            this.data = new TrainingListDTO();
        }

        public TrainingList(TrainingListDTO dto)
        {
            this.data = dto;
        }
        public TrainingList(int code)
        {
            this.data = DataLayer.GetDataLayer.GetObject<TrainingListDTO>(code);
        }
        public TrainingListDTO data { get; set; }

        public void Validate(List<string> companies)
        {
            if (this.data.TRL_Name == "" || this.data.TRL_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory",
                    "TRL_Name");
                return;
            }

            if (TrainingListRepository.Instance.CheckTrainingListNameExists(this.data.TRL_Code, this.data.TRL_Name))
            {
                LanguageHelper.RaiseException("Value already exists",
                    "TRL_Name");
                return;
            }
            // This check runs only after both name checks have passed.
            if (companies == null || companies.Count == 0)
            {
                LanguageHelper.RaiseException("Field is mandatory",
                    "companies");
            }
        }

        /// <summary>
        /// The companies should be the same list that was passed to Validate.
        /// </summary>
        public void SaveRecord(List<string> companies)
        {
            this.data.Save();
            if (this.data.TRL_Code <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }

            // This runs after Save because it needs the TRL_Code that the save produced.
            Link_CMP2TRLRepository.Instance.AddCompaniesListByCode(this.data.TRL_Code, companies); 
        }


        public void DeleteRecord()
        {
            this.data.Delete();
        }

        /// <summary>
        /// Returns the current TRL_Code, which is only meaningful after a load or a successful
        /// save.
        /// </summary>
        public int GetKey()
        {
            return this.data.TRL_Code;
        }
    }
}
