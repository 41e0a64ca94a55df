/*
 * Read-write contract for a message from an author to a recipient clock number, with subject,
 * body, creation time and delivery tracking fields.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    public interface ISS_MessageDTO
    {
        int SSM_Id { get; set; }
        string SSM_Author_UserName { get; set; }
        Nullable<int> SSM_Author_ClockNumber { get; set; }
        Nullable<int> SSM_Recipient_ClockNumber { get; set; }
        string SSM_Subject { get; set; }
        string SSM_Body { get; set; }
        System.DateTime SSM_Created { get; set; }
        /// <summary>
        /// Read, send-email, email-sent and archived states are single-char flags, while the
        /// matching read and sent dates are nullable and may be empty.
        /// </summary>
        char SSM_Read { get; set; }
        Nullable<DateTime> SSM_Date_Read { get; set; }
        char SSM_Send_Email { get; set; }
        char SSM_Email_Sent { get; set; }
        Nullable<DateTime> SSM_Date_Sent { get; set; }
        int SSM_Send_Attempt { get; set; }
        string SSM_Status { get; set; }
        char SSM_Archived { get; set; }
    }
}
