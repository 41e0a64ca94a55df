/*
 * Declares a name existence check for patrol routes, excluding a given int id.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_RouteRepository
    {
        bool CheckPatrol_RouteNameExists(int id, string name);
    }
}
