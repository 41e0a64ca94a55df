/*
 * Wraps one User_SubAdminDTO record, blank or supplied, with no further behaviour.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// User_SubAdmin class
    /// </summary>
	public class User_SubAdmin : IEntity<User_SubAdminDTO>
    {
        #region Constructors
        /// <summary>
        /// Wrap sets data straight after this runs, so the blank record made here is replaced.
        /// </summary>
        public User_SubAdmin()
        {
            data = new User_SubAdminDTO();
        }
        public User_SubAdmin(User_SubAdminDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public User_SubAdminDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
