/*
 * Wraps one ContactsDTO record, starting from an empty DTO or from one given by the caller;
 * storage access is not handled here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Contacts class
    /// </summary>
	public class Contacts : IEntity<ContactsDTO>
    {
        #region Constructors
        public Contacts()
        {
            data = new ContactsDTO();
        }
        /// <summary>
        /// Uses the supplied DTO with no check on it.
        /// </summary>
        public Contacts(ContactsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ContactsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
