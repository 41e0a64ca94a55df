/*
 * Declares code and name existence checks and a full list read for TerminalGroups. The name check
 * also takes the code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalGroupsRepository
    {
        bool CheckTerminalGroupsCodeExists(string code);
        bool CheckTerminalGroupsNameExists(string code, string name);
        List<TerminalGroups> GetListAllTerminalGroups();
    }
}
