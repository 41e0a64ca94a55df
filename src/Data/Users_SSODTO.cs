/*
 * Maps the Users_SSO table through BaseKeyWrite, keyed on USR_Name, and pairs it with USR_SSO_Name
 * and a single-char USR_SSO_AutoLogon that the constructor starts at 'Y' instead of the char
 * default '\0'.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMappingAttribute("Users_SSO")]
    [Entity(typeof(Users_SSO))]
	public class Users_SSODTO : BaseKeyWrite<Users_SSODTO>, IUsers_SSODTO
	{
		[TableUniqueKeyAttribute()]
		[DataMappingAttribute("USR_Name", true, false)]
		public string USR_Name { get; set; }

		[DataMappingAttribute("USR_SSO_Name", true, false)]
		public string USR_SSO_Name { get; set; }

		[DataMappingAttribute("USR_SSO_AutoLogon", true, false)]
		public char USR_SSO_AutoLogon { get; set; }

        public Users_SSODTO()
        {
		    USR_SSO_AutoLogon = 'Y';
        }
	}
}
