/*
 * Declares a name existence check for patrol button actions, excluding a given int id.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_Button_ActionRepository
    {
        bool CheckPatrol_Button_ActionNameExists(int id, string name);
    }
}
