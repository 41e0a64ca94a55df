/*
 * Declares a stored message record in which every non-string member is a non-nullable value type,
 * so each instance must carry a Guid in msrepl_tran_version. FirstListened is a string, not a
 * DateTime like MessageLeft.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IVerificationMessagesDTO
    {
        int VerificationPromptID { get; set; }
        string VerificationMessageFilename { get; set; }
        int Emp_ClockNumber { get; set; }
        int Sender_Emp_ClockNumber { get; set; }
        DateTime MessageLeft { get; set; }
        int DelMessage { get; set; }
        string FirstListened { get; set; }
        Guid msrepl_tran_version { get; set; }
    }
}
