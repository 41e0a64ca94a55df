/*
 * Carries a single Terminals_UserDTO record and adds no behaviour of its own. Callers read and
 * write its fields through data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Terminals_User class
    /// </summary>
	public class Terminals_User : IEntity<Terminals_UserDTO>
    {
        #region Constructors
        /// <summary>
        /// Wrap calls this constructor and then overwrites the blank record with the fetched one.
        /// </summary>
        public Terminals_User()
        {
            data = new Terminals_UserDTO();
        }
        public Terminals_User(Terminals_UserDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Terminals_UserDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
