/*
 * Wraps a BankDetailsDTO for creating, loading by id, checking, saving and deleting one record;
 * the DTO does the storage work itself.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class BankDetails : IEntity<BankDetailsDTO>
    {
        public BankDetailsDTO data { get; set; }

        public BankDetails()
        {
            data = new BankDetailsDTO();
        }

        /// <summary>
        /// The unused bool only separates this overload from BankDetails(int id); the int goes to
        /// the DTO as a clock number.
        /// </summary>
        public BankDetails(int clockNo, bool x)
        {
            data = new BankDetailsDTO(clockNo);
        }

        public BankDetails(BankDetailsDTO dto)
        {
            data = dto;
        }

        public BankDetails(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<BankDetailsDTO>(id);
        }

        /// <summary>
        /// SaveRecord does not call this, so callers must run Validate before saving; a missing
        /// BNK_DateFrom is reported against that field name.
        /// </summary>
        public void Validate()
        {
            if (data.BNK_DateFrom == null)
                LanguageHelper.RaiseException("Field is mandatory",
                    "BNK_DateFrom");
        }

        public void SaveRecord()
        {
            data.Save();
            // A BNK_Id of zero or below after Save means the record got no key.
            if (data.BNK_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
