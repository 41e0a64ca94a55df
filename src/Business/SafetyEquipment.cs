/*
 * Wraps a SafetyEquipmentDTO for create, load, save and delete. Saving records who last changed
 * the reviewed marker, and when.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class SafetyEquipment : IEntity<SafetyEquipmentDTO>
    {
        public SafetyEquipmentDTO data { get; set; }

        public SafetyEquipment()
        {
            data = new SafetyEquipmentDTO();
        }

        /// <summary>
        /// The bool is unused; it only keeps this overload from clashing with SafetyEquipment(int
        /// id).
        /// </summary>
        public SafetyEquipment(int clockNo, bool x)
        {
            data = new SafetyEquipmentDTO(clockNo);
        }

        public SafetyEquipment(SafetyEquipmentDTO dto)
        {
            data = dto;
        }

        public SafetyEquipment(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<SafetyEquipmentDTO>(id);
        }

        public void SaveRecord(char reviewedinitial)
        {
            // The caller passes the earlier reviewed value. For example, 'N' passed while
            // SAF_Reviewed is now 'Y' stamps the user and the time; equal values leave the audit
            // fields as they were.
            if (data.SAF_Reviewed != reviewedinitial)
            {
                data.SAF_AuditReviewedWho = iTimeSettingsHelper.GetiTimeUserName();
                data.SAF_AuditReviewedWhen = DateTime.Now;
            }

            data.Save();

            // A SAF_Id at or below zero after Save is reported as a failed save.
            if (data.SAF_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
