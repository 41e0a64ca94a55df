/*
 * Declares read-write label properties; TEF_Mandatory is bool?, so it can be true, false or unset,
 * and TEF_TEM_Id is a nullable int.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ITemplateLabelsDTO
    {
        string TEF_Fieldname { get; set; }
        int TEF_Id { get; set; }
        string TEF_Label { get; set; }
        bool? TEF_Mandatory { get; set; }
        string TEF_NewLabel { get; set; }
        int? TEF_TEM_Id { get; set; }
    }
}
