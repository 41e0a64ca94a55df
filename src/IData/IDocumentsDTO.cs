/*
 * Declares a document's integer code, info and name strings, and a nullable integer type.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IDocumentsDTO
    {
        int DOC_Code { get; set; }
        string DOC_Info { get; set; }
        string DOC_Name { get; set; }
        int? DOC_Type { get; set; }
    }
}
