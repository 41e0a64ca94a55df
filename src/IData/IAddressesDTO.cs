/*
 * Read-write contract for an address: an int id, five separate free-text lines and a post code.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAddressesDTO
    {
        int ADD_Id { get; set; }
        string ADD_Line1 { get; set; }
        string ADD_Line2 { get; set; }
        string ADD_Line3 { get; set; }
        string ADD_Line4 { get; set; }
        string ADD_Line5 { get; set; }
        string ADD_PostCode { get; set; }
    }
}
