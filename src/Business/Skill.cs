/*
 * Wraps a SkillDTO for create, load, save and delete. Saving stamps review audit fields when the
 * reviewed marker has changed.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class Skill : IEntity<SkillDTO>
    {
        public SkillDTO data { get; set; }

        public Skill()
        {
            data = new SkillDTO();
        }

        /// <summary>
        /// The bool is never read; it only separates this clock-number overload from Skill(int id).
        /// </summary>
        public Skill(int clockNo, bool x)
        {
            data = new SkillDTO(clockNo);
        }

        public Skill(SkillDTO dto)
        {
            data = dto;
        }

        public Skill(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<SkillDTO>(id);
        }

        public void SaveRecord(char reviewedinitial)
        {
            // The reviewedinitial argument is compared with the current SKI_Reviewed. If the
            // caller passes 'N' and the field now holds 'Y', the user and time are recorded; if
            // they match, the audit fields stay as they were.
            if (data.SKI_Reviewed != reviewedinitial)
            {
                data.SKI_AuditReviewedWho = iTimeSettingsHelper.GetiTimeUserName();
                data.SKI_AuditReviewedWhen = DateTime.Now;
            }

            data.Save();
            // A non-positive SKI_Id after Save raises an error.
            if (data.SKI_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
