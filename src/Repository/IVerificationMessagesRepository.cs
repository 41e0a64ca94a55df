/*
 * Verification message storage keyed by clock number: a read, a delete by id, a first-listened
 * stamp, a store, and a send to several recipients.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IVerificationMessagesRepository
    {
        List<VerificationMessages> GetVerificationMessages(int iClockNumber);
        void DeleteVerificationMessage(int iverificationMessageID);
        void SetFirstListenedDate(int VerificationMessageID, DateTime sFirstListenedDate);
        void PutVerificationMessage(int iClockNumber, int SupervisorID, string sFilename, int iVerificationPromptID);
        /// <summary>
        /// This returns an int rather than a bool.
        /// </summary>
        int DoVerificationMessagesExist(int iClockNumber);
        /// <summary>
        /// The recipients arrive as one string, sUserList, not as a list.
        /// </summary>
        void LeaveMessageFor(string sUserList, string sFilename, int iSender_Emp_ClockNumber);
    }
}
