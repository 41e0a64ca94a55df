/*
 * Declares FireGroup_Def access: all groups, an active-flag update with a date, name and
 * terminal-type checks, and active checks by TER_Key as a bool or a list.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    using System.Collections.Generic;
    
    public interface IFireGroup_DefRepository 
    {
        List<FireGroup_Def> All();
        void UpdateFireGroupActiveFlag(char activeFlag, DateTime date, int fireGroupId);
        bool CheckFireGroupNameExists(int id, string name);
        bool CheckFireGroupTerminalTypes(int id, string type);
        bool CheckFireGroupTerminalActive(int TER_Key);
        List<FireGroup_Def> ListFireGroupTerminalActive(int TER_Key);
    }
}
