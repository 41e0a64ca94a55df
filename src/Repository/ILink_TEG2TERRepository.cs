/*
 * Declares the terminal-group to terminal link repository: add one pair, delete a group's links,
 * and list links by terminal group or by terminal code.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_TEG2TERRepository
    {
        void Add(string terminalGroupCode, string terminalCode);
        void DeleteByTerminalGroupCode(string code);
        List<Link_TEG2TER> GetListAllLink_TEG2TERByTerminalGroup(string terminalGroupCode); 
        List<Link_TEG2TER> GetListAllLink_TEG2TERByTerminalCode(string terminalCode); 
    }
}
