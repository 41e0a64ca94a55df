/*
 * Voice message reads by clock number, first-listened stamps, delete by id, a shared-file lookup
 * by file name, and a verification prompt id read.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IVoiceMessagesRepository
    {
        List<VoiceMessages> GetListVoiceMessagesForClockNumber(int clockNo);
        int DoVoiceMessagesExist(int iClockNumber);
        /// <summary>
        /// The date comes in as a string here, unlike the DateTime form in the verification
        /// messages repository.
        /// </summary>
        void SetFirstListenedDate(int MessageID, string sFirstListenedDate);
        List<VoiceMessages> IsVoiceMessagesFileShared(string sFilename);
        void DeleteVoiceMessage(int iMessageID);
        int GetVerificationPromptID(int iClockNumber);
    }
}
