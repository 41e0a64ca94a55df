/*
 * Declares a non-nullable int id and two string members that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISite_DetailsDTO
    {
        int SDE_Id { get; set; }

        string SDE_Notes { get; set; }

        string SDE_SIT_Code { get; set; }
    }
}
