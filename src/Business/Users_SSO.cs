/*
 * Holds a Users_SSODTO record with no added logic, in the shape that IEntity and the Wrap helpers
 * require.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Users_SSO class
    /// </summary>
	public class Users_SSO : IEntity<Users_SSODTO>
    {
        #region Constructors
        public Users_SSO()
        {
            data = new Users_SSODTO();
        }
        /// <summary>
        /// Takes the record as given, with no null check.
        /// </summary>
        public Users_SSO(Users_SSODTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Users_SSODTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
