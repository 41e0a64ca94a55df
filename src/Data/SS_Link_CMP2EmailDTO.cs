/*
 * Maps a row of SS_Link_CMP2Email on the BaseKeyWrite base. Each row links a CMP code string to a
 * recipient value, a sequence number and an exclude column stored as an int. No property in this
 * class carries TableUniqueKeyAttribute.
 */
using System.Transactions;
using System.Linq.Expressions;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Business;
using System.Net.Mail;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("SS_Link_CMP2Email", null, null)]
    [Entity(typeof(SS_Link_CMP2Email))]
    public class SS_Link_CMP2EmailDTO : BaseKeyWrite<SS_Link_CMP2EmailDTO>, ISS_Link_CMP2EmailDTO
    {

        [DataMapping("LC2Email_CMP_code", true, false, null, null)]
        public string LC2Email_CMP_code { get; set; }
        [DataMapping("LC2Email_SSL_Id", true, false, null, null)]
        public SS_Link_CMP2Email_Recipient LC2Email_SSL_Id { get; set; }
        [DataMapping("LC2Email_SEQ_No", true, false, null, null)]
        public int LC2Email_SEQ_No { get; set; }
        [DataMapping("LC2Email_Exclude", true, false, null, null)]
        public int LC2Email_Exclude { get; set; }

        public SS_Link_CMP2EmailDTO()
        {
            // This is the int default written out explicitly. A new link carries 0 in the exclude
            // column until a caller changes it.
            LC2Email_Exclude = 0;
        }
    }
}
