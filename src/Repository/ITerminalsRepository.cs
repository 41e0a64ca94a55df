/*
 * Terminal queries and actions: uniqueness checks, filtered terminal lists, and lookups by serial
 * number, clock number or code. It also covers upload and restart requests for one terminal or a
 * terminal group, and reads and writes of a DST flag and of per-terminal timezone minutes. Several
 * upload methods take a batchSize count, and the action methods report their outcome as a bool.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalsRepository
    {
        bool CheckTerminalsCodeExists(int id, string code);
        bool CheckTerminalsNameExists(int id, string name);
        /// <summary>
        /// Two overloads share this name. A call with two arguments resolves to this one, and the
        /// three-argument form adds a make type string.
        /// </summary>
        bool CheckTerminalsAddressExists(int id, string name);
        bool CheckTerminalsAddressExists(int id, string address, string maketype);
        bool CheckTerminalsMACAddressExists(int id, string name);
        bool CheckTerminalsSerialNoExists(int id, string name);
        bool CheckTerminalsTypeExists(string type);
        bool CheckTerminalsReader1MethodExists(int method);
        List<Terminals> GetListAllTerminals();
        List<Terminals> GetListAllTerminalsByType(string type);
        List<Terminals> GetListAllTerminalsByMakeType(string maketype);
        /// <summary>
        /// With one string argument this overload is chosen, because the two-type form below needs
        /// two strings.
        /// </summary>
        List<Terminals> GetListAllTerminalsByTerType(string tertype, bool not = false);
        /// <summary>
        /// Each type string has its own negation flag, and all three bools default to false here.
        /// </summary>
        List<Terminals> GetListAllTerminalsByTerType(string tertype1, string tertype2, bool not1 = false, bool not2 = false, bool useAnd = false);
        /// <summary>
        /// The defaults differ from the two-type overload above: here useAnd is true unless the
        /// caller passes it.
        /// </summary>
        List<Terminals> GetListAllTerminalsByTerMakeType(string tertype, string maketype, bool notter = false, bool notmake = false, bool useAnd = true);
        List<Terminals> GetListAllTerminalsByTypeNotAssetControl(string type);
        List<Terminals> GetListUploadTerminals();
        List<Terminals> GetListAllMatchingTerminals(Terminals MatchTerm);
        int GetNextReaderId();
        /// <summary>
        /// This takes a string named not, unlike the bool negation parameters elsewhere in this
        /// interface.
        /// </summary>
        List<Terminals> GetListAllTerminalsWithSecureDoors(string not);
        bool CheckTerminalUsesAssetControl(string TER_Code);
        Terminals GetTerminalForEmployeeJob(int clockNumber);
        Terminals GetForSerialNumber(string serialNumber);
        List<Terminals> GetAll();
        bool UpdateZKTerminalSettings(string serialNumber, ZKSettings zkterminal);
        List<Terminals> GetListAllZKTerminalsByTerminalGroup(string TER_GRP);
        /// <summary>
        /// Takes the terminal serial and a batchSize count, and returns the result as a bool.
        /// </summary>
        bool UploadCredentialsToTerminal(string serial, int batchSize);
        bool UploadEmployeesToTerminal(string serial, int batchSize);
        bool UploadCredentialsToAllTerminalsForTerminalGroup(string terminalGroupCode, int batchSize);
        bool RestartZKTerminal(string serialNo);
        bool RestartZKTerminalByGroup(string terminalGroup);
        bool UploadEmployeesToAllTerminalsForTerminalGroup(string terminalGroup, int batchSize);
        bool UploadActivityToAllTerminalsForTerminalGroup(string terminalGroup);
        bool UploadActivityToTerminal(string SN);
        int GetListOfClockingsProcessedToday();
        bool UploadUpdatedEmployeesToAllTerminalsForTerminalGroup();
        bool UploadCredentialsToTerminalGroupForUpdatedEmployee(int ClockNumber, string terminalGroup, int batchSize);
        /// <summary>
        /// Both timezone-minute methods take only a serial number and return nothing. The flag
        /// getter below returns an AdminDTO, and its two setters take no arguments.
        /// </summary>
        void UpdateTER_ZK_TimezoneMinutesForDST(string serialNumber);
        void UpdateTER_ZK_TimezoneMinutesForNormalTime(string serialNumber);
        AdminDTO getDST_FlagValue();
        void UpdateDST_FlagToDST();
        void UpdateDST_FlagToNormal();
        /// <summary>
        /// Both APB zone queries take two zone codes and an int, named passbackAction here and
        /// passbackType in the next method.
        /// </summary>
        List<Terminals> GetTerminalsInAPBZoneForAction(string zoneCode1, string zoneCode2, int passbackAction);
        List<Terminals> GetTerminalsInAPBZoneForType(string zoneCode1, string zoneCode2, int passbackType);
    }
}
