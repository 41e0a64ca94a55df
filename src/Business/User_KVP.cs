/*
 * Holds one User_KVPDTO record in data and has no lookup or save logic of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// User_KVP class
    /// </summary>
	public class User_KVP : IEntity<User_KVPDTO>
    {
        #region Constructors
        public User_KVP()
        {
            data = new User_KVPDTO();
        }
        /// <summary>
        /// Suits the delegate form of Wrap, which calls a constructor like this for each non-null
        /// record.
        /// </summary>
        public User_KVP(User_KVPDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public User_KVPDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
