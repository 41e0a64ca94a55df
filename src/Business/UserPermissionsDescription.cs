/*
 * Holds one UserPermissionsDescriptionDTO record, either blank or passed in, and exposes it
 * through data for reading and editing.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// UserPermissionsDescription class
    /// </summary>
	public class UserPermissionsDescription : IEntity<UserPermissionsDescriptionDTO>
    {
        #region Constructors
        public UserPermissionsDescription()
        {
            data = new UserPermissionsDescriptionDTO();
        }
        /// <summary>
        /// No lookup happens here, and the record is used exactly as given, including null.
        /// </summary>
        public UserPermissionsDescription(UserPermissionsDescriptionDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public UserPermissionsDescriptionDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
