/*
 * Wraps a BusinessQualificationsDTO for creating, loading by id, saving and deleting one record;
 * storage is done by the DTO's Save and Delete.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class BusinessQualifications : IEntity<BusinessQualificationsDTO>
    {
        public BusinessQualificationsDTO data { get; set; }

        public BusinessQualifications()
        {
            data = new BusinessQualificationsDTO();
        }

        /// <summary>
        /// The bool is ignored; it exists so this clock-number overload does not clash with the id
        /// overload, which also takes one int.
        /// </summary>
        public BusinessQualifications(int clockNo, bool x)
        {
            data = new BusinessQualificationsDTO(clockNo);
        }

        public BusinessQualifications(BusinessQualificationsDTO dto)
        {
            data = dto;
        }

        public BusinessQualifications(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<BusinessQualificationsDTO>(id);
        }

        public void SaveRecord()
        {
            data.Save();
            // A BUS_Id that is not above zero after Save is reported as a failed save.
            if (data.BUS_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
