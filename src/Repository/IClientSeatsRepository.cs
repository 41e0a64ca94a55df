/*
 * Declares a parameterless bool check and a member that returns a machine name string.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IClientSeatsRepository
    {
        bool DoesClientSeatExist();
        string GetClientMachineName();
    }
}
