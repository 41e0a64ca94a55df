/*
 * Wraps a TrainingTemplateListDTO, which is either built for a parent key, loaded by code or
 * passed in. The only check is that TPL_TRL_Code is set, and a TPL_Code that is still not positive
 * after Save is raised as a save error.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class TrainingTemplateList : IEntity<TrainingTemplateListDTO>
    {
        public TrainingTemplateList()
        {
            this.data = new TrainingTemplateListDTO();
        }

        /// <summary>
        /// The bool is never read; it only keeps this overload apart from the int constructor,
        /// which loads by code instead of starting a record under parentKey.
        /// </summary>
        public TrainingTemplateList(int parentKey, bool x)
        {
            this.data = new TrainingTemplateListDTO(parentKey);
        }

        public TrainingTemplateList(TrainingTemplateListDTO dto)
        {
            this.data = dto;
        }
        public TrainingTemplateList(int code)
        {
            this.data = DataLayer.GetDataLayer.GetObject<TrainingTemplateListDTO>(code);
        }
        public TrainingTemplateListDTO data { get; set; }

        public void Validate()
        {
            // Only 0 is rejected; negative codes pass this check.
            if (this.data.TPL_TRL_Code == 0)
            {
                LanguageHelper.RaiseException("Field is mandatory",
                    "TPL_TRL_Code");
                return;
            }
        }

        public void SaveRecord()
        {
            this.data.Save();
            if (this.data.TPL_Code <= 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }
        }


        public void DeleteRecord()
        {
            this.data.Delete();
        }
    }
}
