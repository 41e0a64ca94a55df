/*
 * Wraps a HigherEducationDTO so one record can be created, loaded by id, saved or deleted; the DTO
 * performs the storage.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class HigherEducation : IEntity<HigherEducationDTO>
    {
        public HigherEducationDTO data { get; set; }

        public HigherEducation()
        {
            data = new HigherEducationDTO();
        }

        /// <summary>
        /// The bool is never read; it only separates this clock-number overload from
        /// HigherEducation(int id).
        /// </summary>
        public HigherEducation(int clockNo, bool x)
        {
            data = new HigherEducationDTO(clockNo);
        }

        public HigherEducation(HigherEducationDTO dto)
        {
            data = dto;
        }

        public HigherEducation(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<HigherEducationDTO>(id);
        }

        public void SaveRecord()
        {
            data.Save();
            // A HIG_Id of zero or less after Save means no key was assigned, which is reported as
            // an error.
            if (data.HIG_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
