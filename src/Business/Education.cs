/*
 * Wraps an EducationDTO so one record can be created, loaded by id, saved or deleted; the DTO
 * itself does the storage work.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class Education : IEntity<EducationDTO>
    {
        public EducationDTO data { get; set; }

        public Education()
        {
            data = new EducationDTO();
        }

        /// <summary>
        /// The unused bool only keeps this clock-number overload from clashing with Education(int
        /// id).
        /// </summary>
        public Education(int clockNo, bool x)
        {
            data = new EducationDTO(clockNo);
        }

        public Education(EducationDTO dto)
        {
            data = dto;
        }
        public Education(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<EducationDTO>(id);
        }

        public void SaveRecord()
        {
            data.Save();
            // Save is judged by the key: EDU_Id at or below zero raises an error.
            if (data.EDU_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");

        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
