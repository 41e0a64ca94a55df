/*
 * Declares two non-nullable int members and one string member that implementers must expose.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISite_AddressesDTO
    {
        int SAD_ADD_Id { get; set; }

        int SAD_Id { get; set; }

        string SAD_SIT_Code { get; set; }
    }
}
