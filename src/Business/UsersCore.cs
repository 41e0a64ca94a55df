/*
 * Entity shell around one UsersCoreDTO record. All reading and writing goes through the public
 * data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// UsersCore class
    /// </summary>
	public class UsersCore : IEntity<UsersCoreDTO>
    {
        #region Constructors
        /// <summary>
        /// Gives data a blank record so that it is not null.
        /// </summary>
        public UsersCore()
        {
            data = new UsersCoreDTO();
        }
        public UsersCore(UsersCoreDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public UsersCoreDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
