/*
 * Declares linking one action id to a button code and deleting all of an action's links.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IPatrol_Link_Action2ButtonRepository
    {
        void Add(int patrolButtonActionId, string patrolButtonCode);
        void DeleteByAction(int id);
    }
}
