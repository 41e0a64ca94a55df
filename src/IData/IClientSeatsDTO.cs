/*
 * Pairs an int id with a client string.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IClientSeatsDTO
    {
        string CLS_Client { get; set; }

        int CLS_Id { get; set; }
    }
}
