using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Users class
    /// </summary>
	public class Users : IEntity<UsersDTO>
    {
        #region Constructors
        public Users()
        {
            data = new UsersDTO();
        }
        public Users(UsersDTO dto)
        {
            data = dto;
        }
        public Users(string userName)
        {
            data = DataLayer.GetDataLayer.GetObject<UsersDTO>(userName);
        }
        #endregion
        #region Properties
        public UsersDTO data { get; set; }

        // Both flags read false for a user with no record, so such a user gets the restricted view.
        public bool Administrator
        {
            get { return data != null && data.USR_Administrator == 'Y'; }
        }

        public bool AllEmployees
        {
            get { return data != null && data.USR_Employees == 'Y'; }
        }

        #endregion
        #region Methods
        #endregion
    }
}
