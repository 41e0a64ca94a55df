/*
 * Declares three read-write strings, TEO_TER_Code, TEO_JsonOptions and TEO_JsonOptions_Updated,
 * that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITerminal_OptionsDTO
    {
        string TEO_TER_Code { get; set; }
        string TEO_JsonOptions { get; set; }
        string TEO_JsonOptions_Updated { get; set; }

    }
}
