/*
 * Wraps a TrainingTemplateDTO. Validate requires a name that is not already in use and a job type.
 * After a save, SaveRecord may also clear access-control settings on the template's list entries
 * through a second repository.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class TrainingTemplate : IEntity<TrainingTemplateDTO>
    {
        public TrainingTemplate()
        {
            this.data = new TrainingTemplateDTO();
        }

        public TrainingTemplate(TrainingTemplateDTO dto)
        {
            this.data = dto;
        }
        public TrainingTemplate(int code)
        {
            this.data = DataLayer.GetDataLayer.GetObject<TrainingTemplateDTO>(code);
        }
        public TrainingTemplateDTO data { get; set; }

        public void Validate()
        {
            if (this.data.TPT_Name == "" || this.data.TPT_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory",
                    "TPT_Name");
                return;
            }

            if (TrainingTemplateRepository.Instance.CheckTrainingTemplateNameExists(this.data.TPT_Code, this.data.TPT_Name))
            {
                LanguageHelper.RaiseException("Value already exists",
                        "TPT_Name");
                return;
            }

            // A null job type and a job type of 0 are both treated as missing.
            if (data.TPT_JobType_Code == null || data.TPT_JobType_Code == 0)
            {
                LanguageHelper.RaiseException("Field is mandatory",
                    "TPT_JobType_Code");
            }
        }

        /// <summary>
        /// Runs Save first, so TPT_Code is set before it is checked and before it is used to find
        /// the list entries.
        /// </summary>
        public void SaveRecord(int key)
        {
            this.data.Save();

            if (this.data.TPT_Code <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }

            // Clearing happens only when TPT_AccessControl is 0 and key is not -1; for example,
            // key -1 skips it even when access control is 0.
            if (this.data.TPT_AccessControl == 0 && key != -1)
                TrainingTemplateListRepository.Instance.ClearTrainingTemplateListAccessControlByTrainingTemplate(this.data.TPT_Code);
        }


        public void DeleteRecord()
        {
            this.data.Delete();
        }
    }
}
