/*
 * The ZK command store and its builders. Commands are read per serial number and keyed by string
 * command ids. GenerateCommandId returns an id, each Command builder takes one first and returns a
 * string, and Add stores commands under an id. UpdateProcessed takes a serial, an id and a
 * processed string. The Build methods take a serial or a terminal list and report success as a
 * bool.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IZKCommandsRepository
    {
        List<ZKCommands> GetAllForSerialNumber(string SN);
        /// <summary>
        /// There are two Add overloads: one takes a ZKCommand object, and the other takes raw parts
        /// with the commands as a list of strings.
        /// </summary>
        void Add(ZKCommand item);
        void Add(string commandId, string SN, List<string> commands, string commandType);
        void UpdateProcessed(string SN, string commandId, string processed);

        string GenerateCommandId();
        string ConvertBadgeToHex(string badge);
        string ConvertBadgeFromHex(string badge);

        /// <summary>
        /// Each update builder takes a command id and a typed payload object for the data it sends.
        /// </summary>
        string CommandUpdateUserInfo(string commandId, ZKCommandUpdateUserInfo userinfo);
        string CommandUpdateFingerTemplate(string commandId, ZKCommandUpdateFingerTemplate finger);
        string CommandUpdateFaceTemplate(string commandId, ZKCommandUpdateFaceTemplate face);
        string CommandUpdateUserPhoto(string commandId, ZKCommandUpdateUserPhoto photo);
        string CommandUpdateShortMessage(string commandId, ZKCommandUpdateShortMessage sms);
        string CommandUpdatePersonalShortMessageUserList(string commandId, ZKCommandPINUID pinuid);
        string CommandUpdateDepartment(string commandId, ZKCommandUpdateDepartment dept);
        string CommandUpdateWorkCode(string commandId, ZKCommandUpdateWorkCode workcode);

        /// <summary>
        /// The delete builders use the PIN-only payload for user info, face and photo, and PIN plus
        /// FID for fingers. Deleting all work codes needs only the id.
        /// </summary>
        string CommandDeleteUserInfo(string commandId, ZKCommandPIN pin);
        string CommandDeleteFingerTemplate(string commandId, ZKCommandPINFID pinfid);
        string CommandDeleteFaceTemplate(string commandId, ZKCommandPIN pin);
        string CommandDeleteUserPhoto(string commandId, ZKCommandPIN pin);
        string CommandDeleteAllWorkCodes(string commandId);

        /// <summary>
        /// The query builders take a start/end payload for logs and photos, a PIN or PIN plus FID
        /// for user data, or only the id for work codes.
        /// </summary>
        string CommandQueryAttendanceLog(string commandId, ZKCommandStartTimeEndTime startend);
        string CommandQueryAttendancePhoto(string commandId, ZKCommandStartTimeEndTime startend);
        string CommandQueryUserInfo(string commandId, ZKCommandPIN pin);
        string CommandQueryFingerTemplate(string commandId, ZKCommandPINFID pinfid);
        string CommandQueryUserPhoto(string commandId, ZKCommandPIN pin);
        string CommandQueryWorkCode(string commandId);

        /// <summary>
        /// The clear and check builders take only the command id.
        /// </summary>
        string CommandClearLog(string commandId);
        string CommandClearAttendancePhoto(string commandId);
        string CommandClearAllData(string commandId);

        string CommandCheckDataUpload(string commandId);
        string CommandCheckAndTransmitNewData(string commandId);

        string CommandVerifyAttendanceData(string commandId, ZKCommandStartTimeEndTime startend);

        /// <summary>
        /// The client builders take only the id, except option setting, file get and send, finger
        /// enrolment and system commands, which each add a payload.
        /// </summary>
        string CommandSetClientOption(string commandId, ZKCommandKeyValue keyvalue);
        string CommandRefreshClient(string commandId);
        string CommandSendClientInfo(string commandId);
        string CommandGetFile(string commandId, ZKCommandGetFile file);
        string CommandSendFile(string commandId, ZKCommandSendFile file);
        string CommandEnrollFingerPrint(string commandId, ZKCommandEnrollFinger finger);
        string CommandRebootClient(string commandId);
        string CommandUnlockDoor(string commandId);
        string CommandCancelAlarm(string commandId);
        string CommandExecuteSystemCommand(string commandId, ZKCommandSystemCommand cmd);

        /// <summary>
        /// Builds commands for one serial from a list of Activities and returns a bool.
        /// </summary>
        bool BuildZKCommandsActivityTypes(string SN, List<Activities> activities);

        bool BuildZKCommandRestart(string SN);
        /// <summary>
        /// The group restart takes terminals directly rather than a group code.
        /// </summary>
        bool BuildZKCommandRestartByGroup(List<Terminals> terminals);
        /// <summary>
        /// Takes no arguments, so the time window is not a parameter.
        /// </summary>
        List<ZKCommands> GetLastTwentyFourHourCommands();
        bool ZKCommandClearLog(string SN);
    }
}
