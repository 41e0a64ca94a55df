/*
 * Declares a non-nullable int and a string property that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISite_ContactsDTO
    {
        int SCO_CON_Id { get; set; }

        string SCO_SIT_Code { get; set; }
    }
}
