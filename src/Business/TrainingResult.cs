/*
 * Wraps a TrainingResultDTO: Validate requires a name that is not empty and not already in use,
 * and SaveRecord saves through the DTO and raises an error if TRR_Code is still not positive.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class TrainingResult : IEntity<TrainingResultDTO>
    {
        public TrainingResult()
        {
            this.data = new TrainingResultDTO();
        }

        public TrainingResult(TrainingResultDTO dto)
        {
            this.data = dto;
        }
        public TrainingResult(int code)
        {
            this.data = DataLayer.GetDataLayer.GetObject<TrainingResultDTO>(code);
        }
        public TrainingResultDTO data { get; set; }

        public void Validate()
        {
            if (this.data.TRR_Name == "" || this.data.TRR_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", 
                    "TRR_Name");
                return;
            }

            // Both the record's own code and its name are passed to the repository; a true result
            // counts as a duplicate name.
            if (TrainingResultRepository.Instance.CheckTrainingResultNameExists(this.data.TRR_Code, this.data.TRR_Name))
            {
                LanguageHelper.RaiseException("Value already exists", 
                        "TRR_Name");
                return;
            }
        }

        public void SaveRecord()
        {
            this.data.Save();
            // A code that is zero or below after Save is treated as a failed save.
            if(this.data.TRR_Code <= 0)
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
