/*
 * Builds and stores self-service messages between employees. The four-argument constructor fills
 * recipient, author, subject and body on a fresh DTO. SaveRecord persists it, and CreateAsEmail
 * marks it to be emailed before saving.
 */
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;

namespace iTimeBusinessLayer.Business.SelfService
{
    public class SS_Message : IEntity<SS_MessageDTO>
    {
        public SS_MessageDTO data { get; set; }

        public SS_Message()
        {
            data = new SS_MessageDTO();
        }

        public SS_Message(SS_MessageDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// Either clock number may be null.
        /// </summary>
        public SS_Message(int? recipientClockNumber, int? authorClockNumber, string subject, string body)
        {
            data = new SS_MessageDTO();
            data.SSM_Recipient_ClockNumber = recipientClockNumber;
            data.SSM_Author_ClockNumber = authorClockNumber;
            data.SSM_Subject = subject;
            data.SSM_Body = body;
        }

        public void SaveRecord()
        {
            data.Save();
        }

        /// <summary>
        /// Stores the message flagged to be sent as an email; the unsent emails are picked up later
        /// (SS_MessageRepository.GetUnsentEmails).
        /// </summary>
        public void CreateAsEmail()
        {
            // Both flags are set before the save, so the row is stored already waiting as an
            // unsent email.
            data.SSM_Send_Email = 'Y';
            data.SSM_Email_Sent = 'N';
            SaveRecord();
        }
    }
}
