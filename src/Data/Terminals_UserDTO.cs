/*
 * Maps one Terminal_User row, tying a terminal code to a username and a password stored as a plain
 * string property. TEU_Id is the unique key, each column is bound by a DataMapping attribute, and
 * the class adds no constructor or logic of its own.
 */
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Terminal_User")]
    [Entity(typeof(Terminals_User))]
    public class Terminals_UserDTO : BaseObject<Terminals_UserDTO>, ITerminals_UserDTO
    {
        [TableUniqueKey]
        [DataMapping("TEU_Id", false)]
        public int TEU_Id { get; set; }
        [DataMapping("TEU_TER_Code")]
        public string TEU_TER_Code { get; set; }
        [DataMapping("TEU_Username")]
        public string TEU_Username  { get; set; }
        [DataMapping("TEU_Password")]
        public string TEU_Password { get; set; }

    }
}
