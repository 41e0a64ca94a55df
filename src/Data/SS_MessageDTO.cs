/*
 * Maps one SS_Message row, keyed on SSM_Id. It holds the author and recipient, subject and body, a
 * status string, a send attempt count, and single-character flags for read, send email, email sent
 * and archived. The constructor sets the starting values of the flags, the count and the creation
 * time, while the nullable date columns stay null after construction.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business;
using System;
using System.Linq.Expressions;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("SS_Message", null, null)]
    [Entity(typeof(SS_Message))]
    public class SS_MessageDTO : BaseObject<SS_MessageDTO>, ISS_MessageDTO
    {
        [TableUniqueKeyAttribute]
        [DataMapping("SSM_Id", false, false, null, null)]
        public int SSM_Id { get; set; }
        [DataMapping("SSM_Author_UserName", true, false, null, null)]
        public string SSM_Author_UserName { get; set; }
        [DataMapping("SSM_Author_ClockNumber", true, false, null, null)]
        public int? SSM_Author_ClockNumber { get; set; }
        [DataMapping("SSM_Recipient_ClockNumber", true, false, null, null)]
        public int? SSM_Recipient_ClockNumber { get; set; }
        [DataMapping("SSM_Subject", true, false, null, null)]
        public string SSM_Subject { get; set; }
        [DataMapping("SSM_Body", true, false, null, null)]
        public string SSM_Body { get; set; }
        [DataMapping("SSM_Created", true, false, null, null)]
        public DateTime SSM_Created { get; set; }
        /// <summary>
        /// The flags are chars rather than bools. Only 'N' is written by the shown code, so any
        /// other value comes from callers or stored data.
        /// </summary>
        [DataMapping("SSM_Read", true, false, null, null)]
        public char SSM_Read { get; set; }
        [DataMapping("SSM_Date_Read", true, false, null, null)]
        public DateTime? SSM_Date_Read { get; set; }
        [DataMapping("SSM_Send_Email", true, false, null, null)]
        public char SSM_Send_Email { get; set; }
        [DataMapping("SSM_Email_Sent", true, false, null, null)]
        public char SSM_Email_Sent { get; set; }
        [DataMapping("SSM_Date_Sent", true, false, null, null)]
        public DateTime? SSM_Date_Sent { get; set; }
        [DataMapping("SSM_Send_Attempt", true, false, null, null)]
        public int SSM_Send_Attempt { get; set; }
        [DataMapping("SSM_Status", true, false, null, null)]
        public string SSM_Status { get; set; }
        [DataMapping("SSM_Archived", true, false, null, null)]
        public char SSM_Archived { get; set; }

        /// <summary>
        /// All four char flags start as 'N' and SSM_Send_Attempt starts at 0. A message built and
        /// never touched is saved with exactly these values.
        /// </summary>
        public SS_MessageDTO()
        {
            SSM_Read = 'N';
            SSM_Send_Email = 'N';
            SSM_Email_Sent = 'N';
            SSM_Send_Attempt = 0;
            SSM_Archived = 'N';
            // The creation time is stamped in UTC when the object is constructed, not when the row
            // is saved. An object built at 09:00 UTC and saved later still carries 09:00.
            SSM_Created = DateTime.UtcNow;
        }

    }
}
