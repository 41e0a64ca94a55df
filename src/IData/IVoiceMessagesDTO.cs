/*
 * Declares a voice message record with a non-nullable DateTime Message_Left and a string
 * FirstListened. Sender_Emp_Clocknumber and Message_Left differ in spelling from
 * IVerificationMessagesDTO, so mapping by name must allow for that.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IVoiceMessagesDTO
    {
        int EMP_ClockNumber { get; set; }
        int Sender_Emp_Clocknumber { get; set; }
        string FirstListened { get; set; }
        string Filename { get; set; }
        int DelMessage { get; set; }
        DateTime Message_Left { get; set; }
    }
}
