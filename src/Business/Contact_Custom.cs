/*
 * Wraps one Contact_CustomDTO record, created empty or around a supplied DTO, without any loading
 * or saving in this class.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Contact_Custom class
    /// </summary>
	public class Contact_Custom : IEntity<Contact_CustomDTO>
    {
        #region Constructors
        public Contact_Custom()
        {
            data = new Contact_CustomDTO();
        }
        public Contact_Custom(Contact_CustomDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Exposed publicly, so callers read and change the record's fields through it.
        /// </summary>
        public Contact_CustomDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
