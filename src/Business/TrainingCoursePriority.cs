/*
 * Wraps a TrainingCoursePriorityDTO for create, load, check, save and delete. Validate requires a
 * non-empty name that the repository does not report as already in use, and SaveRecord treats a
 * TCP_Code that is still not positive after the save as a failure.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class TrainingCoursePriority : IEntity<TrainingCoursePriorityDTO>
    {
        public TrainingCoursePriority()
        {
            this.data = new TrainingCoursePriorityDTO();
        }

        public TrainingCoursePriority(TrainingCoursePriorityDTO dto)
        {
            this.data = dto;
        }
        public TrainingCoursePriority(int code)
        {
            this.data = DataLayer.GetDataLayer.GetObject<TrainingCoursePriorityDTO>(code);
        }
        public TrainingCoursePriorityDTO data { get; set; }

        public void Validate()
        {
            // Null and empty names are both rejected, but a name of only spaces passes this check.
            if (this.data.TCP_Name == "" || this.data.TCP_Name == null)
            {
                LanguageHelper.RaiseException("Field is mandatory",
                    "TCP_Name");
                return;
            }

            // The record's own code is sent with the name; a true result is raised as a duplicate.
            if (TrainingCoursePriorityRepository.Instance.CheckTrainingCoursePriorityNameExists(this.data.TCP_Code, this.data.TCP_Name))
            {
                LanguageHelper.RaiseException("Value already exists",
                    "TCP_Name");
                return;
            }
        }

        public void SaveRecord()
        {
            this.data.Save();
            if (this.data.TCP_Code <= 0)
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
