/*
 * Wraps an AddressDTO so callers can build a new record, load one by id, save it or delete it; the
 * DTO's own Save and Delete do the storage work.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class Address : IEntity<AddressDTO>
    {
        public AddressDTO data { get; set; }

        public Address()
        {
            data = new AddressDTO();
        }

        /// <summary>
        /// The bool is never read; it only keeps this overload apart from Address(int id), which
        /// also takes a single int.
        /// </summary>
        public Address(int clockNo, bool x)
        {
            data = new AddressDTO(clockNo);
        }

        public Address(AddressDTO dto)
        {
            data = dto;
        }

        public Address(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<AddressDTO>(id);
        }


        public void SaveRecord()
        {
            data.Save();
            // After Save, a key that is still zero or negative counts as a failed save and is
            // reported through LanguageHelper.
            if (data.ADR_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
