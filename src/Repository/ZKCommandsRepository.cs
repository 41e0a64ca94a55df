/*
 * Builds text command lines for ZK-make terminals, stores them as ZKCommandsDTO rows keyed by
 * terminal serial number and command id, and reads them back. Every builder returns one line
 * shaped "C:<id>:<verb> key=value" with tab-separated fields and a trailing newline, and the Build
 * methods pass those lines to Add, which saves them. GetAllForSerialNumber returns a serial's
 * unprocessed rows, oldest first, and UpdateProcessed sets the flag on one row. Badge numbers are
 * converted between decimal and the byte-reversed hex form written into card fields. One shared
 * instance is handed out through Instance, whose setter can replace it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Every caller reaches the same object through Instance; the class keeps no per-call state
    /// besides what is written to the database.
    /// </summary>
    public sealed class ZKCommandsRepository : IZKCommandsRepository
    {
        /// <summary>
        /// Lock object that serialises the first creation of the shared instance.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// Volatile, so a thread that reads the field outside the lock sees the value written
        /// inside it.
        /// </summary>
        private static volatile IZKCommandsRepository instance;

        /// <summary>
        /// Private, so the only way to get an instance is the Instance property, or whatever object
        /// is assigned through its setter.
        /// </summary>
        private ZKCommandsRepository()
        {

        }

        /// <summary>
        /// This is the instance provider for the ZKCommandsRepository Singleton object.
        /// </summary>
        public static IZKCommandsRepository Instance
        {
            // Double-checked locking: the outer test skips the lock once an instance exists, and
            // the inner test stops two threads that both saw null from each creating one.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ZKCommandsRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared object for every later caller; assigning null makes the next get
            // build a new ZKCommandsRepository.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// The 36-character GUID string loses its first 24 characters, leaving its last 12 hex
        /// digits, and Next(10, 99) adds 10 to 98, always two digits, so ids are 14 characters,
        /// e.g. "1a2b3c4d5e6f" + "57".
        /// </summary>
        public string GenerateCommandId()
        {
            Random randomCommandId = new Random();
            return System.Guid.NewGuid().ToString().Substring(24) + randomCommandId.Next(10, 99).ToString();
        }

        /// <summary>
        /// Converts a decimal badge number to the terminal's hex card format (five bytes, least significant byte first).
        /// </summary>
        /// <param name="badge"></param>
        public string ConvertBadgeToHex(string badge)
        {
            // An empty or whitespace badge gives an empty string, so CommandUpdateUserInfo writes
            // "Card=[]".
            if (string.IsNullOrWhiteSpace(badge))
            {
                return "";
            }
            else
            {
                // Convert.ToInt64 throws on non-numeric text. The ten leading zeros guarantee
                // enough characters for the five two-character reads, which walk backwards from
                // the end of the string, the lowest byte first. Example: "305419896" is
                // 0x12345678; card16 is "000000000012345678" (18 chars), and the reads at 16, 14,
                // 12, 10 and 8 give "78","56","34","12","00" → "7856341200". Hex digits beyond the
                // last ten are dropped.
                string card16 = "0000000000" + Convert.ToInt64(badge).ToString("X2");
                return card16.Substring(card16.Length - 1 - 1, 2) +
                    card16.Substring(card16.Length - 1 - 3, 2) +
                    card16.Substring(card16.Length - 1 - 5, 2) +
                    card16.Substring(card16.Length - 1 - 7, 2) +
                    card16.Substring(card16.Length - 1 - 9, 2);
            }
        }

        /// <summary>
        /// Converts a hex format card enclosed in brackets (least significant byte first) to a decimal badge number.
        /// </summary>
        /// <param name="badge"></param>
        public string ConvertBadgeFromHex(string badge)
        {
            // Only text starting with "[" and ending with "]" is converted; anything else,
            // including null, is returned unchanged.
            if (string.IsNullOrWhiteSpace(badge)
                || badge.Substring(0, 1) != "["
                || badge.Substring(badge.Length - 1, 1) != "]")
            {
                //If incorrect format of hex card then return directly card no.
                return badge;
            }
            else
            {
                string card16 = "";
                // Steps two characters at a time from index 1 to Length-3, the start of the last
                // pair before "]", and prepends each pair, reversing the byte order. Example:
                // "[7856341200]" reads "78","56","34","12","00" and builds "0012345678", parsed as
                // 305419896, the reverse of ConvertBadgeToHex.
                for (int i = 1; i <= badge.Length - 1 - 2; i = i + 2)
                {
                    card16 = badge.Substring(i, 2) + card16;
                }
                // long.Parse throws if the brackets hold non-hex characters or an odd number of
                // digits.
                return long.Parse(card16, System.Globalization.NumberStyles.HexNumber).ToString();
            }
        }

        /// <summary>
        /// Adds the command to the commands stack for later processing.
        /// </summary>
        /// <param name="item"></param>
        public void Add(iTimeBusinessLayer.Business.ZKCommand item)
        {
            // The command text is stored exactly as the caller built it; only these four fields
            // are set here.
            var CommandObject = new ZKCommandsDTO
            {
                SN = item.SN,
                CommandId = item.CommandId,
                Commands = item.Commands,
                CommandType = item.CommandType
            };
            CommandObject.Save();
        }

        /// <summary>
        /// Adds the command to the commands stack for later processing.
        /// </summary>
        /// <param name="commands"></param>
        public void Add(string commandId, string SN, List<string> commands, string commandType)
        {
            // An empty list saves nothing. Otherwise each entry is written followed by a newline,
            // and all entries go into one row under a single command id.
            if (commands.Count > 0)
            {
                StringBuilder commandLines = new StringBuilder();
                foreach (var item in commands)
                {
                    commandLines.Append(item);
                    commandLines.Append("\n");
                }
                string commandLinesString = commandLines.ToString();
                var CommandObject = new ZKCommandsDTO
                {
                    SN = SN,
                    CommandId = commandId,
                    Commands = commandLinesString,
                    CommandType = commandType
                };
                CommandObject.Save();
            }
        }

        /// <summary>
        /// Updates the Processed flag for a command.
        /// </summary>
        /// <param name="SN"></param>
        /// <param name="commandId"></param>
        /// <param name="processed"></param>
        public void UpdateProcessed(string SN, string commandId, string processed)
        {
            // Matching on serial as well as command id matters, because
            // BuildZKCommandRestartByGroup gives every terminal's row the same command id.
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("commandId", commandId, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("SN", SN, DataParameter.ParamDirection.Input));

            string SQL = "WHERE ZKC_CommandID = @commandId AND ZKC_SN = @SN";
            // The string is a WHERE fragment passed to the data layer rather than a full
            // statement; the parameter names match the @commandId and @SN placeholders.
            ZKCommandsDTO command = DataLayer.GetDataLayer.GetObject<ZKCommandsDTO>(null, null, null, SQL, null, parameters.ToArray());

            // If no row matches, the call does nothing and reports nothing.
            if (command != null)
            {
                command.Processed = processed;
                command.Update();
            }
        }

        /// <summary>
        /// Gets all un-processed commands for a specific serial number.
        /// </summary>
        /// <param name="SN"></param>
        /// <returns></returns>
        public List<iTimeBusinessLayer.Business.ZKCommands> GetAllForSerialNumber(string SN)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("SN", SN, DataParameter.ParamDirection.Input));

            // Rows whose processed column is null count as pending; ascending ZKC_DateTime returns
            // them in the order they were stored.
            string SQL = "WHERE ZKC_SN = @SN and ZKC_Processsed is null ORDER BY ZKC_DateTime asc";

            // Wrap turns the DTO list into business-layer ZKCommands objects.
            List<iTimeBusinessLayer.Business.ZKCommands> commands =
                DataLayer.GetDataLayer.GetObjectList<ZKCommandsDTO>(null, null, SQL, null, parameters.ToArray()).Wrap<iTimeBusinessLayer.Business.ZKCommands>();

            return commands;
        }

        /// <summary>
        /// All lines share one command id. The first line deletes every work code on the terminal,
        /// then one update per activity follows, so the terminal ends up with exactly the listed
        /// codes. An empty list still queues the delete on its own. Returns true whenever no
        /// exception is thrown.
        /// </summary>
        public bool BuildZKCommandsActivityTypes(string SN, List<Activities> activities)
        {
            string commandId = GenerateCommandId();

            List<string> commands = new List<string>() { CommandDeleteAllWorkCodes(commandId) };
            foreach (var item in activities)
            {
                commands.Add(CommandUpdateWorkCode(commandId, new ZKCommandUpdateWorkCode {
                    Code = item.data.ACT_Terminal_Code.ToString(),
                    Name = item.data.ACT_Name
                }));
            }

            this.Add(commandId, SN, commands, "Activity Upload");

            return true;

        }

        /// <summary>
        /// Queues a single REBOOT line for one terminal as its own row; the true result does not
        /// depend on anything checked here.
        /// </summary>
        public bool BuildZKCommandRestart(string SN)
        {
            string commandId = GenerateCommandId();
            Add(new ZKCommand
            {
                SN = SN,
                CommandId = commandId,
                Commands = CommandRebootClient(commandId),
                CommandType = "Reboot Terminal"
            });

            return true;
        }

        /// <summary>
        /// Queues one CLEAR LOG line for the terminal, labelled "Clear Attendance Log".
        /// </summary>
        public bool ZKCommandClearLog(string SN)
        {
            string commandId = GenerateCommandId();
            Add(new ZKCommand
            {
                SN = SN,
                CommandId = commandId,
                Commands = CommandClearLog(commandId),
                CommandType = "Clear Attendance Log"
            });

            return true;
        }

        /// <summary>
        /// One command id is generated for the whole group, and each terminal gets its own row
        /// under that id. An empty list stores nothing but still returns true.
        /// </summary>
        public bool BuildZKCommandRestartByGroup(List<Terminals> terminals)
        {
            string commandId = GenerateCommandId();
            foreach (var terminal in terminals)
            {
                Add(new ZKCommand
                {
                    SN = terminal.data.TER_Serial,
                    CommandId = commandId,
                    Commands = CommandRebootClient(commandId),
                    CommandType = "Reboot Terminal"
                });
            }

            return true;
        }

        /// <summary>
        /// The card is written in brackets as byte-reversed hex from ConvertBadgeToHex, the same
        /// form ConvertBadgeFromHex reads back; the other fields are inserted as given.
        /// </summary>
        public string CommandUpdateUserInfo(string commandId, ZKCommandUpdateUserInfo userinfo)
        {
            return "C:" + commandId + ":DATA UPDATE USERINFO PIN=" + userinfo.PIN +
                "\tName=" + userinfo.Name +
                "\tPasswd=" + userinfo.Passwd +
                "\tCard=[" + ConvertBadgeToHex(userinfo.Card) + "]" +
                "\tGrp=" + userinfo.Grp +
                "\tTZ=" + userinfo.TZ +
                "\tPri=" + userinfo.Pri + "\n";
        }
  
        /// <summary>
        /// The template text in TMP is appended as it is, with no encoding or size check here.
        /// </summary>
        public string CommandUpdateFingerTemplate(string commandId, ZKCommandUpdateFingerTemplate finger)
        {
            return "C:" + commandId + ":DATA UPDATE FINGERTMP PIN=" + finger.PIN +
                "\tFID=" + finger.FID +
                "\tSize=" + finger.Size +
                "\tValid=" + finger.Valid +
                "\tTMP=" + finger.TMP + "\n";
        }

        /// <summary>
        /// Uses upper-case SIZE and VALID keys and adds Reserved, unlike the fingerprint line's
        /// Size and Valid.
        /// </summary>
        public string CommandUpdateFaceTemplate(string commandId, ZKCommandUpdateFaceTemplate face)
        {
            return "C:" + commandId + ":DATA UPDATE FACE PIN=" + face.PIN +
                "\tFID=" + face.FID +
                "\tSIZE=" + face.Size +
                "\tVALID=" + face.Valid +
                "\tReserved=" + face.Reserved +
                "\tTMP=" + face.TMP + "\n";
        }

        /// <summary>
        /// Content is inserted as given; Size is not computed from it here.
        /// </summary>
        public string CommandUpdateUserPhoto(string commandId, ZKCommandUpdateUserPhoto photo)
        {
            return "C:" + commandId + ":DATA UPDATE USERPIC PIN=" + photo.PIN +
                "\tSize=" + photo.Size +
                "\tContent=" + photo.Content + "\n";
        }

        /// <summary>
        /// Fields are joined with tabs in the order MSG, TAG, UID, MIN, StartTime.
        /// </summary>
        public string CommandUpdateShortMessage(string commandId, ZKCommandUpdateShortMessage sms)
        {
            return "C:" + commandId + ":DATA UPDATE SMS MSG=" + sms.MSG +
                "\tTAG=" + sms.TAG +
                "\tUID=" + sms.UID +
                "\tMIN=" + sms.MIN +
                "\tStartTime=" + sms.StartTime + "\n";
        }

        /// <summary>
        /// Links one user PIN to a message UID.
        /// </summary>
        public string CommandUpdatePersonalShortMessageUserList(string commandId, ZKCommandPINUID pinuid)
        {
            return "C:" + commandId + ":DATA UPDATE USER_SMS PIN=" + pinuid.PIN +
                "\tUID=" + pinuid.UID + "\n";
        }

        /// <summary>
        /// Department line with DID and NAME keys.
        /// </summary>
        public string CommandUpdateDepartment(string commandId, ZKCommandUpdateDepartment department)
        {
            return "C:" + commandId + ":DATA UPDATE DEPT DID=" + department.DID +
                "\tNAME=" + department.Name + "\n";
        }

        /// <summary>
        /// Used by BuildZKCommandsActivityTypes with the activity's terminal code and name.
        /// </summary>
        public string CommandUpdateWorkCode(string commandId, ZKCommandUpdateWorkCode workcode)
        {
            return "C:" + commandId + ":DATA UPDATE WORKCODE CODE=" + workcode.Code +
                "\tNAME=" + workcode.Name + "\n";

        }

        /// <summary>
        /// Deletes the user identified by PIN.
        /// </summary>
        public string CommandDeleteUserInfo(string commandId, ZKCommandPIN pin)
        {
            return "C:" + commandId + ":DATA DELETE USERINFO PIN=" + pin.PIN + "\n";
        }

        /// <summary>
        /// Deletes one template for the given PIN and finger id.
        /// </summary>
        public string CommandDeleteFingerTemplate(string commandId, ZKCommandPINFID pinfid)
        {
            return "C:" + commandId + ":DATA DELETE FINGERTMP PIN=" + pinfid.PIN +
                "\tFID=" + pinfid.FID + "\n";
        }

        public string CommandDeleteFaceTemplate(string commandId, ZKCommandPIN pin)
        {
            return "C:" + commandId + ":DATA DELETE FACE PIN=" + pin.PIN + "\n";
        }

        public string CommandDeleteUserPhoto(string commandId, ZKCommandPIN pin)
        {
            return "C:" + commandId + ":DATA DELETE USERPIC PIN=" + pin.PIN + "\n";
        }

        /// <summary>
        /// Has no key, so it targets every work code; BuildZKCommandsActivityTypes queues it before
        /// the new codes.
        /// </summary>
        public string CommandDeleteAllWorkCodes(string commandId)
        {
            return "C:" + commandId + ":DATA DELETE WORKCODE\n";
        }

        /// <summary>
        /// StartTime and EndTime are written in whatever string form the object gives; no date
        /// formatting happens here.
        /// </summary>
        public string CommandQueryAttendanceLog(string commandId, ZKCommandStartTimeEndTime startend)
        {
            return "C:" + commandId + ":DATA QUERY ATTLOG StartTime=" + startend.StartTime +
                "\tEndTime=" + startend.EndTime + "\n";
        }

        public string CommandQueryAttendancePhoto(string commandId, ZKCommandStartTimeEndTime startend)
        {
            return "C:" + commandId + ":DATA QUERY ATTPHOTO StartTime=" + startend.StartTime +
                "\tEndTime=" + startend.EndTime + "\n";
        }

        /// <summary>
        /// Queries one user by PIN.
        /// </summary>
        public string CommandQueryUserInfo(string commandId, ZKCommandPIN pin)
        {
            return "C:" + commandId + ":DATA QUERY USERINFO PIN=" + pin.PIN + "\n";
        }

        /// <summary>
        /// The finger id key here is FingerID, while the delete and update lines use FID.
        /// </summary>
        public string CommandQueryFingerTemplate(string commandId, ZKCommandPINFID pinfid)
        {
            return "C:" + commandId + ":DATA QUERY FINGERTMP PIN=" + pinfid.PIN + "\tFingerID=" + pinfid.FID + "\n";
        }

        public string CommandQueryUserPhoto(string commandId, ZKCommandPIN pin)
        {
            return "C:" + commandId + ":DATA QUERY USERPIC PIN=" + pin.PIN + "\n";
        }

        public string CommandQueryWorkCode(string commandId)
        {
            return "C:" + commandId + ":DATA QUERY WORKCODE\n";
        }

        /// <summary>
        /// Built for ZKCommandClearLog.
        /// </summary>
        public string CommandClearLog(string commandId)
        {
            return "C:" + commandId + ":CLEAR LOG\n";
        }

        public string CommandClearAttendancePhoto(string commandId)
        {
            return "C:" + commandId + ":CLEAR PHOTO\n";
        }

        /// <summary>
        /// Verb text CLEAR DATA, with no arguments.
        /// </summary>
        public string CommandClearAllData(string commandId)
        {
            return "C:" + commandId + ":CLEAR DATA\n";
        }

        public string CommandCheckDataUpload(string commandId)
        {
            return "C:" + commandId + ":CHECK\n";
        }

        public string CommandCheckAndTransmitNewData(string commandId)
        {
            return "C:" + commandId + ":LOG\n";
        }

        /// <summary>
        /// Takes the same time-range fields as the attendance log query.
        /// </summary>
        public string CommandVerifyAttendanceData(string commandId, ZKCommandStartTimeEndTime startend)
        {
            return "C:" + commandId + ":VERIFY SUM ATTLOG StartTime=" + startend.StartTime +
                "\tEndTime=" + startend.EndTime + "\n";
        }

        /// <summary>
        /// Key and value are joined with "=" and no tab, after a space following the verb.
        /// </summary>
        public string CommandSetClientOption(string commandId, ZKCommandKeyValue keyvalue)
        {
            return "C:" + commandId + ":SET OPTION " + keyvalue.Key + "=" + keyvalue.Value + "\n";
        }

        public string CommandRefreshClient(string commandId)
        {
            return "C:" + commandId + ":RELOAD OPTIONS\n";
        }

        public string CommandSendClientInfo(string commandId)
        {
            return "C:" + commandId + ":INFO\n";
        }

        /// <summary>
        /// The file path is placed after a space, with no quoting.
        /// </summary>
        public string CommandGetFile(string commandId, ZKCommandGetFile file)
        {
            return "C:" + commandId + ":GetFile " + file.FilePath + "\n";
        }

        /// <summary>
        /// URL and file path are separated by a tab.
        /// </summary>
        public string CommandSendFile(string commandId, ZKCommandSendFile file)
        {
            return "C:" + commandId + ":PutFile " + file.URL + "\t" + file.FilePath + "\n";
        }

        /// <summary>
        /// Retry and Overwrite are inserted as their string forms.
        /// </summary>
        public string CommandEnrollFingerPrint(string commandId, ZKCommandEnrollFinger finger)
        {
            return "C:" + commandId + ":ENROLL_FP PIN=" + finger.PIN + "\tFID=" + finger.FID +
                "\tRETRY=" + finger.Retry + "\tOVERWRITE=" + finger.Overwrite + "\n";
        }

        /// <summary>
        /// Used both for a single terminal and for the group restart.
        /// </summary>
        public string CommandRebootClient(string commandId)
        {
            return "C:" + commandId + ":REBOOT\n";
        }

        public string CommandUnlockDoor(string commandId)
        {
            return "C:" + commandId + ":AC_UNLOCK\n";
        }

        public string CommandCancelAlarm(string commandId)
        {
            return "C:" + commandId + ":AC_UNALARM\n";
        }

        /// <summary>
        /// SystemCmd is placed after SHELL with no change.
        /// </summary>
        public string CommandExecuteSystemCommand(string commandId, ZKCommandSystemCommand cmd)
        {
            return "C:" + commandId + ":SHELL " + cmd.SystemCmd + "\n";
        }
        //This is to get all commands logged in last 24 hours
        public List<iTimeBusinessLayer.Business.ZKCommands> GetLastTwentyFourHourCommands()
        {

            // A full SQL statement, not a WHERE fragment, joining each command to its terminal and
            // keeping only ZK-make terminals of three model numbers. Rows are limited to the last
            // day by the server's clock and come back newest first. No parameters are used, so an
            // empty array is passed.
            String SQL = "select * from ZKCommands ZKC inner join Terminals ter on zkc.ZKC_SN = ter.ter_serial where ter.TER_Make_Type = 'ZK' AND (ter.TER_Number = 'UFACE402' OR ter.TER_Number = 'S9223G' OR ter.TER_Number = 'VF380') and zkc.ZKC_DateTime > Dateadd(DAY, -1, getdate()) ORDER BY zkc.ZKC_DateTime desc";
            List<iTimeBusinessLayer.Business.ZKCommands> commands = DataLayer.GetDataLayer.GetObjectListFromSQL<ZKCommandsDTO>(null, SQL, null, new DataParameter[] { }).Wrap<iTimeBusinessLayer.Business.ZKCommands>();

            return commands;
        }
    }
}
