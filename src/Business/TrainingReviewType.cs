/*
 * Wraps a TrainingReviewTypeDTO: Validate requires a name that is not empty and not already in
 * use, and SaveRecord saves through the DTO and raises an error if TRT_Code is still not positive.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class TrainingReviewType : IEntity<TrainingReviewTypeDTO>
    {
        public TrainingReviewType()
        {
            this.data = new TrainingReviewTypeDTO();
        }

        public TrainingReviewType(TrainingReviewTypeDTO dto)
        {
            this.data = dto;
        }
        public TrainingReviewType(int code)
        {
            this.data = DataLayer.GetDataLayer.GetObject<TrainingReviewTypeDTO>(code);
        }
        public TrainingReviewTypeDTO data { get; set; }

        public void Validate()
        {
            if (this.data.TRT_Name == "" || this.data.TRT_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory",
                    "TRT_Name");
                return;
            }

            // The record's own code is passed along with the name; if the repository returns true,
            // the name is rejected as already existing.
            if (TrainingReviewTypeRepository.Instance.CheckTrainingReviewTypeNameExists(this.data.TRT_Code, this.data.TRT_Name))
            {
                LanguageHelper.RaiseException("Value already exists",
                    "TRT_Name");
                return;
            }
        }

        public void SaveRecord()
        {
            this.data.Save();
            // A code that is zero or below after Save is treated as a failed save.
            if (this.data.TRT_Code <= 0)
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
