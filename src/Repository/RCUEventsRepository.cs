/*
 * Turns requests keyed by clock number into event strings and saves them as RCUEvents records.
 * Each public Process or Build method checks the action name and loads the employee through
 * EmployeesRepository. It then runs state checks that add messages to one error list, builds the
 * event text and saves it. A save counts as successful when the record gets a positive Event_Id.
 * Action names are upper-cased before matching the constants, and the constants drive both the
 * event code from GetRCUEventID and the text from GetSuccessMessage.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace iTimeBusinessLayer.Repository
{
    public sealed class RCUEventsRepository : IRCUEventsRepository
    {
        #region Member Variables

        // Object that is used for locking while creating the singleton object
        private static readonly object syncRoot = new Object();
        /// <summary>
        /// Volatile, so a thread that skips the lock in the getter still reads a fully built
        /// instance.
        /// </summary>
        private static volatile IRCUEventsRepository instance;
        /// <summary>
        /// Action names are compared after ToUpper, so callers may send any letter case, for
        /// example "clockin".
        /// </summary>
        private const string _clockIn = "CLOCKIN";
        private const string _breakStart = "BREAKSTART";
        private const string _breakEnd = "BREAKEND";
        private const string _clockOut = "CLOCKOUT";
        private const string _changeActivity = "CHANGEACT";
        private const string _changeCostCentre = "CHANGECC";
        private const string _startJob = "STARTJOB";
        private const string _endJob = "ENDJOB";
        #endregion

        #region Constructors
        /// <summary>
        /// Private constructor this is a singleton class and all should use the default instance object
        /// </summary>
        private RCUEventsRepository() { }
        #endregion

        #region Singleton instance
        /// <summary>
        /// Property to retreive the singleton object
        /// </summary>
        public static IRCUEventsRepository Instance
        {
            // Double-checked locking: only the first access takes the lock, and the inner check
            // prevents a second instance.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new RCUEventsRepository();
                        }
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller of Instance.
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Accepts only the four clock actions. The event is built with the default terminal "0"
        /// and quantity 0, so codes 001 to 004 end with three empty separator fields.
        /// </summary>
        public bool ProcessClocking(int clockNo, string action, out List<string> errors)
        {
            errors = new List<string>();
            if (!ValidatClockAction(action, ref errors))
                return false;
            var employee = LoadEmployee(clockNo, ref errors);
            // LoadEmployee returns the employee even when it added errors, so the error count is
            // the only gate here.
            if (errors.Count > 0)
                return false;
            RCUEvents rcuEvents = new RCUEvents();
            rcuEvents.data.Event = GetEventData(employee.data.EMP_Badge_Id, action);
            rcuEvents.data.RCU_KVP = null;
            rcuEvents.SaveRecord();
            // Event_Id is read after SaveRecord. A positive id is treated as proof that the event
            // was stored.
            if (rcuEvents.data.Event_Id > 0)
                return true;
            return false;
        }

        public bool ProcessChangeAction(int clockNo, string action, string terminalCode, out List<string> errors)
        {
            errors = new List<string>();
            if (!ValidateChangeAction(action, ref errors)) return false;
            var employee = LoadEmployee(clockNo, ref errors);
            if (errors.Count > 0) return false;
            // Checks clocked-in and break state, the numeric terminal code and whether the target
            // activity or cost centre exists and differs from the current one.
            if (!ValidateTaskChangeAction(employee, action, terminalCode, ref errors)) return false;
            if (errors.Count > 0) return false;
            RCUEvents rcuEvents = new RCUEvents();
            // For CHANGEACT and CHANGECC, GetEventData appends the terminal code padded to three
            // digits, so "7" becomes "007".
            rcuEvents.data.Event = GetEventData(employee.data.EMP_Badge_Id, action, terminalCode);
            rcuEvents.data.RCU_KVP = null;
            rcuEvents.SaveRecord();
            if (rcuEvents.data.Event_Id > 0)
                return true;
            return false;
        }

        public bool ProcessJobStart(int clockNo, string terminalCode, out List<string> errors)
        {
            errors = new List<string>();
            // The out value carries a terminal code only for ENDJOB, so it goes unused here.
            var employee = LoadEmployeeJobCosting(clockNo, _startJob, ref errors, out string badgeID, terminalCode);
            if (errors.Count > 0) return false;

            RCUEvents rcuEvents = new RCUEvents();
            // A null badge becomes "0", which GetEventData pads to "000000000000".
            rcuEvents.data.Event = GetEventData(employee.data.EMP_Badge_Id ?? "0", _startJob, terminalCode);
            rcuEvents.data.RCU_KVP = null;
            rcuEvents.SaveRecord();
            if (rcuEvents.data.Event_Id > 0)
                return true;
            return false;
        }
        /// <summary>
        /// No terminal is passed in. The terminal comes from the employee's job sequence inside
        /// LoadEmployeeJobCosting.
        /// </summary>
        public bool ProcessJobEnd(int clockNo, int quantity, out List<string> errors)
        {
            errors = new List<string>();
            var employee = LoadEmployeeJobCosting(clockNo, _endJob, ref errors, out string badgeID);
            if (errors.Count > 0) return false;
            RCUEvents rcuEvents = new RCUEvents();
            // badgeID holds the trimmed sequence terminal. For example, quantity 5 with terminal
            // "12" ends the event with separator, "5", separator, "012".
            rcuEvents.data.Event = GetEventData(employee.data.EMP_Badge_Id ?? "0", _endJob, badgeID, quantity);
            rcuEvents.data.RCU_KVP = null;
            rcuEvents.SaveRecord();
            if (rcuEvents.data.Event_Id > 0)
                return true;
            return false;
        }

        public string GetSuccessMessage(string action)
        {
            // The action must be non-null. An unrecognised name returns null rather than a
            // message.
            switch (action.ToUpper())
            {
                case _clockIn:
                    return "Clocked in successfully";
                case _breakStart:
                    return "Break started successfully";
                case _breakEnd:
                    return "Break ended successfully";
                case _clockOut:
                    return "Clocked out successfully";
                case _changeActivity:
                    return "Changed activity successfully";
                case _changeCostCentre:
                    return "Changed cost centre successfully";
                case _startJob:
                    return "Started job successfully";
                case _endJob:
                    return "Ended job successfully";
                default:
                    return null;
            }
        }

        private Employees LoadEmployee(int clockNo, ref List<string> errors)
        {
            var employee = EmployeesRepository.Instance.GetFullFromClockNumber(clockNo);
            // A missing employee stops the remaining checks. Otherwise at most one of the badge
            // and clocking-permission messages is added, with the badge checked first.
            if (employee == null || employee.data == null)
                errors.Add("Employee not found.");
            else
            {
                if (string.IsNullOrWhiteSpace(employee.data.EMP_Badge_Id))
                    errors.Add("No badge ID for employee");
                else if (!new SessionEmployee(clockNo).AllowClocking())
                    errors.Add("Clocking not allowed.");
            }
            return employee;
        }
        /// <summary>
        /// Checks job-costing permission before the employee even exists. Terminal existence is
        /// enforced only for STARTJOB. When the terminal exists and the company lacks the
        /// AUTOCORRECT setting, badge, clocked-in and break state are also checked. The
        /// job-sequence checks run last, and only if nothing has failed so far.
        /// </summary>
        private Employees LoadEmployeeJobCosting(int clockNo, string action, ref List<string> errors, out string terminalCode, string tremcode = "")
        {
            // Defaults to "0" so the out parameter is always assigned, even when an error is
            // returned.
            terminalCode = "0";
            var employee = EmployeesRepository.Instance.GetFullFromClockNumber(clockNo);
            if (!new SessionEmployee(clockNo).AllowJobCosting())
                errors.Add("Job costing not allowed");
            else if (employee?.data == null)
                errors.Add("Employee not found");
            else
            {
                // ProcessJobEnd passes no terminal, so tremcode is "". A missing terminal raises
                // no error for ENDJOB.
                if (!SequencesRepository.Instance.CheckTerminalExists(tremcode))
                {
                    if (action == _startJob)
                        errors.Add("Terminal code not found");
                }
                else if (!Admin_CompanyRepository.Instance.DoesExist(ADMINSettingEnabled.AUTOCORRECT, employee.data.EMP_CMP_Code))
                {
                    if (string.IsNullOrWhiteSpace(employee.data.EMP_Badge_Id))
                        errors.Add("No badge ID for employee");
                    else
                    {
                        // An employee counts as clocked in only when EMP_Clocked_In equals 89, and
                        // as on break when EMP_Break equals 89. Both messages can be added
                        // together.
                        if ((int?)employee.data.EMP_Clocked_In != 89)
                            errors.Add("Employee not clocked in");
                        if ((int?)employee.data.EMP_Break == 89)
                            errors.Add("Employee on break");
                    }
                }
            }
            // now check for existing jobs
            if (errors.Count == 0)
            {
                // Runs only after all earlier checks pass, so the lookup is skipped for employees
                // already rejected.
                var seq = SequencesRepository.Instance.GetTerminalForEmployeeJobSequences(clockNo, tremcode);

                if (action == _endJob)
                {
                    // For ENDJOB, the terminal of the employee's started job becomes the out
                    // value. With no sequence, the result is "No started job for employee".
                    if (seq.HasData() && !string.IsNullOrWhiteSpace(seq.data.SEQ_Terminal_Code))
                        terminalCode = seq.data.SEQ_Terminal_Code.Trim();
                    else
                        errors.Add("No started job for employee");
                }
                if (action == _startJob)
                {
                    if (seq.HasData() && !string.IsNullOrWhiteSpace(seq.data.SEQ_Terminal_Code))
                    {
                        // Both sides are trimmed before comparing, so "05 " and "05" count as the
                        // same terminal.
                        if (tremcode.Trim() != seq.data.SEQ_Terminal_Code.Trim())
                            errors.Add("Terminal not assinged to you.");
                    }
                    else errors.Add("Terminal not assinged to you.");

                }
            }
            return employee;
        }
        /// <summary>
        /// Builds "\R$", char 29, "RCU", the event id, char 30, the badge left-padded with zeros to
        /// 12, char 30 and a yyyyMMddHHmmss timestamp. An action-specific tail follows. For
        /// example, badge "1234" becomes "000000001234".
        /// </summary>
        private string GetEventData(string badgeId, string action, string terminalCode = "0", int quantity = 0)
        {
            var eventId = GetRCUEventID(action);
            string fs = char.ToString((char)29);
            string separator = char.ToString((char)30);
            var rcuEvent = "\\R$" + fs + "RCU" + eventId + separator;
            rcuEvent += badgeId.Trim().PadLeft(12, '0') + separator + string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
            // An unrecognised action gives a null event id here, which matches no case, so no tail
            // is appended.
            switch (eventId)
            {
                case "001":
                case "002":
                case "003":
                case "004":
                    rcuEvent += separator + separator + separator;
                    break;
                case "005":
                    // Code 005 leaves two empty fields, then the terminal padded to three digits,
                    // for example "3" becomes "003".
                    rcuEvent += separator + separator + terminalCode.ToString().PadLeft(3, '0');
                    break;
                case "008":
                    rcuEvent += separator + quantity.ToString() + separator + terminalCode.ToString().PadLeft(3, '0');
                    break;
            }
            return rcuEvent;
        }

        /// <summary>
        /// Builds a TCU-style event from the employee's Badge_Id2 padded to 12 digits and the
        /// current timestamp. Two empty fields, the padded extra code and a CLI caller field
        /// follow.
        /// </summary>
        public bool BuildRCUEventForClocking(string action, string actorcccode, string CallerID, int clockNo, out List<string> errors)
        {
            errors = new List<string>();
            string strExtra = actorcccode;
            string sExtra = "";
            try
            {

                var eventId = GetRCUEventID(action);
                if (!ValidatClockAction(action, ref errors))
                    return false;
                var employee = LoadEmployee(clockNo, ref errors);
                string char30 = GenerateCharFromASCII(30);
                string PunchId = GeneratePaddedBadgeID2(employee.data.EMP_Badge_Id2);
                if (errors.Count > 0)
                    return false;
                // With TCUUserSINCLI enabled, an empty CallerID is written as "CLI:Unknown".
                // Otherwise the CallerID is written as given, so an empty one leaves "CLI:" with
                // nothing after it.
                if (AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.TCUUserSINCLI))
                {
                    if (CallerID == "")
                    {
                        sExtra = char30 + "CLI:" + "Unknown" + char30;
                    }
                    else { sExtra = char30 + "CLI:" + CallerID + char30; }
                }
                else
                { sExtra = char30 + "CLI:" + CallerID + char30; }

                // An empty extra code becomes three separators. A shorter code is left-padded with
                // zeros to three characters, so "7" becomes "007", and a longer code is kept
                // whole.
                if (strExtra == "")
                {
                    strExtra = char30 + char30 + char30;
                }
                else
                {
                    for (int i = strExtra.Length; i < 3; i++)
                    {
                        strExtra = "0" + strExtra;
                    }
                }


                // The date and time parts are concatenated into one yyyyMMddHHmmss field. The
                // double separator leaves an empty field before the extra code.
                var sAction = "\\R$" + char30 + "TCU" + eventId + char30 + PunchId + char30 + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + char30 + char30 + strExtra + sExtra;

                RCUEvents rcuEvents = new RCUEvents();
                rcuEvents.data.Event = sAction;
                rcuEvents.data.RCU_KVP = null;
                rcuEvents.SaveRecord();
                return rcuEvents.data.Event_Id > 0;
            }
            catch (Exception)
            {
                // Every exception inside the try ends here, so callers see only this one message
                // and false.
                errors.Add("Something went wrong");
                return false;
            }
        }
        /// <summary>
        /// Same event layout as BuildRCUEventForClocking, but with change-action and task-state
        /// validation. terminalcode is an int, so strExtra is never empty: 4 becomes "004", and -5
        /// becomes "0-5".
        /// </summary>
        public bool BuildRCUEventForChangeActivity(string action, string CallerID, int clockNo, string actcode, int terminalcode, out List<string> errors)
        {
            errors = new List<string>();
            string strExtra = terminalcode.ToString();
            string sExtra = "";
            try
            {
                var eventId = GetRCUEventID(action);
                if (!ValidateChangeAction(action, ref errors)) return false;
                var employee = LoadEmployee(clockNo, ref errors);
                string char30 = GenerateCharFromASCII(30);
                string PunchId = GeneratePaddedBadgeID2(employee.data.EMP_Badge_Id2);
                if (errors.Count > 0) return false;
                // The int terminal is turned back into a string, so the numeric check inside
                // always passes here. Only the state, existence and already-on checks can fail.
                if (!ValidateTaskChangeAction(employee, action, terminalcode.ToString(), ref errors)) return false;
                if (AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.TCUUserSINCLI))
                {
                    if (CallerID == "")
                        sExtra = char30 + "CLI:" + "Unknown" + char30;
                    else
                        sExtra = char30 + "CLI:" + CallerID + char30;
                }
                else
                { sExtra = char30 + "CLI:" + CallerID + char30; }

                if (strExtra == "")
                {
                    strExtra = char30 + char30 + char30;
                }
                else
                {
                    for (int i = strExtra.Length; i < 3; i++)
                    {
                        strExtra = "0" + strExtra;
                    }
                }


                var sAction = "\\R$" + char30 + "TCU" + eventId + char30 + PunchId + char30 + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + char30 + char30 + strExtra + sExtra;

                RCUEvents rcuEvents = new RCUEvents();
                rcuEvents.data.Event = sAction;
                rcuEvents.data.RCU_KVP = null;
                rcuEvents.SaveRecord();
                return rcuEvents.data.Event_Id > 0;
            }
            catch (Exception)
            {
                errors.Add("Something went wrong");
                return false;
            }
        }

        /// <summary>
        /// Decodes the single byte 30 through a UTF-8 decoder into a one-character string.
        /// </summary>
        private string GenerateCharFromASCII(int iDecimalValue)
        {
            var buffer = new byte[] { 30 };

            char[] characters = new char[1];

            Encoding.UTF8.GetDecoder().GetChars(buffer, 0, buffer.Length, characters, 0);

            return characters[0].ToString();
        }

        /// <summary>
        /// Left-pads with zeros to 12 characters, so "4521" becomes "000000004521". A value of 12
        /// or more characters is returned unchanged.
        /// </summary>
        private string GeneratePaddedBadgeID2(string sPIN)
        {
            string sPassword = "";
            for (int i = 0; i < (12 - sPIN.Length); i++)
                sPassword += "0";
            return sPassword + sPIN;
        }

        /// <summary>
        /// Upper-cases only the local copy of the action. Accepts CLOCKIN, BREAKSTART, BREAKEND and
        /// CLOCKOUT, and returns false after adding one message for anything else.
        /// </summary>
        private bool ValidatClockAction(string action, ref List<string> errors)
        {
            if (string.IsNullOrWhiteSpace(action))
            {
                errors.Add("Action not set.");
                return false;
            }
            action = action.ToUpper();
            if (!(action.Equals(_clockIn) || action.Equals(_breakStart) || action.Equals(_breakEnd) || action.Equals(_clockOut)))
            {
                errors.Add("Not a valid clock action.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts only CHANGEACT and CHANGECC, in any letter case. Blank or other values add one
        /// message and return false.
        /// </summary>
        private bool ValidateChangeAction(string action, ref List<string> errors)
        {
            if (string.IsNullOrWhiteSpace(action))
            {
                errors.Add("Action not set.");
                return false;
            }
            action = action.ToUpper();
            if (!(action.Equals(_changeActivity) || action.Equals(_changeCostCentre)))
            {
                errors.Add("Not a valid action.");
                return false;
            }
            return true;
        }

        private string GetRCUEventID(string action)
        {
            string rcuEventId = null;
            // An unrecognised action leaves the id null. CHANGEACT, CHANGECC and STARTJOB all map
            // to 005, which shares the terminal-code tail in GetEventData.
            switch (action.ToUpper())
            {
                case _clockIn:
                    rcuEventId = "001";
                    break;
                case _breakStart:
                    rcuEventId = "002";
                    break;
                case _breakEnd:
                    rcuEventId = "003";
                    break;
                case _clockOut:
                    rcuEventId = "004";
                    break;
                case _changeActivity:
                    rcuEventId = "005";
                    break;
                case _changeCostCentre:
                case _startJob:
                    rcuEventId = "005";
                    break;
                case _endJob:
                    rcuEventId = "008";
                    break;
            }
            return rcuEventId;
        }
        /// <summary>
        /// The clocked-in and break messages do not stop the checks. A non-numeric terminal returns
        /// false at once. Otherwise the company's activity or cost centre with that terminal number
        /// is looked up. The method returns true only if the whole list, including errors added
        /// before the call, is empty.
        /// </summary>
        private bool ValidateTaskChangeAction(Employees employee, string action, string terminalCode, ref List<string> errors)
        {

            if ((int?)employee.data.EMP_Clocked_In != 89)
                errors.Add("Employee not clocked in");
            if ((int?)employee.data.EMP_Break == 89)
                errors.Add("Employee on break");

            // A terminal code that is not numeric is reported as an error.
            if (!int.TryParse(terminalCode, out int tc))
            {
                errors.Add("Terminal code not valid.");
                return false;
            }
            string cmpCode = employee.data.EMP_CMP_Code.Trim();
            // Empty current codes become string.Empty, so an activity whose code is empty counts
            // as already assigned.
            string actCode = string.IsNullOrEmpty(employee.data.EMP_ACT_Code1) ? string.Empty : employee.data.EMP_ACT_Code1.Trim();
            string ccCode = string.IsNullOrEmpty(employee.data.EMP_CC_Code1) ? string.Empty : employee.data.EMP_CC_Code1.Trim();

            switch (action.ToUpper())
            {
                case _changeActivity:
                    // Takes the first of the company's activities whose terminal code equals the
                    // parsed number. For example, terminal "07" parses to 7.
                    var activity = ActivitiesRepository.Instance.GetListActivitiesForCompany(employee.data.EMP_CMP_Code).FirstOrDefault(x => x.data.ACT_Terminal_Code.Equals(tc));
                    if (activity == null || activity.data == null)
                        errors.Add("Activity doesn't exist.");
                    else if (activity.data.ACT_Code.Equals(actCode))
                        errors.Add("Already on Activity.");
                    break;
                case _changeCostCentre:
                    var costCentre = CostCentresRepository.Instance.GetListCostCentresForCompany(employee.data.EMP_CMP_Code).FirstOrDefault(x => x.data.CC_Terminal_Code.Equals(tc));
                    if (costCentre == null || costCentre.data == null)
                        errors.Add("Cost Centre doesn't exist.");
                    else if (costCentre.data.CC_Code.Equals(ccCode))
                        errors.Add("Already on Cost Centre.");
                    break;
            }
            return errors.Count == 0;
        }
    }
}
