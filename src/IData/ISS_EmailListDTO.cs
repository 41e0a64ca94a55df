/*
 * Read-write contract for an int SSL_Id with a description.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISS_EmailListDTO
    {
        string SSL_EmailDescription { get; set; }
        int SSL_Id { get; set; }
    }
}
