/*
 * Maps one row of the User_KVP table, keyed by three strings: user name, type and code. It derives
 * from BaseKeyWrite rather than BaseObject, and it declares no value columns beyond these key
 * parts.
 */
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("User_KVP", null, null)]
    [Entity(typeof(Business.User_KVP))]
    public class User_KVPDTO : BaseKeyWrite<User_KVPDTO>, IUser_KVPDTO
    {

        // Constructors
        public User_KVPDTO() : base()
        {
            
        }
        // Properties

        [TableUniqueKey()]
        [DataMapping("USR_Name",true)]
        public string USR_Name { get; set; }
        /// <summary>
        /// Second of three key parts; all three are strings and start as null, so each must be set
        /// to identify a row.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("UKV_Type",true)]
        public string UKV_Type { get; set; }
        [TableUniqueKey()]
        [DataMapping("UKV_Code",true)]
        public string UKV_Code { get; set; }
    }
}
