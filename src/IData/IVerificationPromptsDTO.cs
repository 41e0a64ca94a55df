/*
 * Pairs a prompt filename with VerificationPromptID, the same name and type as in
 * IVerificationMessagesDTO.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IVerificationPromptsDTO
    {
        string PromptFilename { get; set; }
        int VerificationPromptID { get; set; }
    }
}
