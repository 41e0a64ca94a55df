/*
 * Carries two string fields, both starting empty rather than null.
 */
namespace iTimeBusinessLayer.Business
{
    public class VerificationsMsg
    {
        public string SenderClockNo = "";
        public string PromptFileName = "";
        public VerificationsMsg() { }
    }
}
