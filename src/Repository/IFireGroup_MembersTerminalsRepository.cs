/*
 * Declares FireGroup_MembersTerminals queries by group ID, by TER_Key, and by ID with a type
 * string, including a mixed-group variant.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IFireGroup_MembersTerminalsRepository
    {
        List<FireGroup_MembersTerminals> GetListFireGroup_MembersTerminals(int ID);
        List<FireGroup_MembersTerminals> GetListFireGroup_GroupMembersTerminals(int TER_Key);
        List<FireGroup_MembersTerminals> GetListFireGroup_MembersAllTerminals(int ID, string Type);
        /// <summary>
        /// Adds TriggerDoors and TriggerReports bools to the ID and type filter, and returns a List
        /// despite the Top prefix.
        /// </summary>
        List<FireGroup_MembersTerminals> GetTopFireGroup_MembersTerminalbyType(int ID, string Type, bool TriggerDoors, bool TriggerReports);
        List<FireGroup_MembersTerminals> GetListFireGroup_MembersAllTerminalsForMixedFireGroup(int ID, string Type);
    }
}
