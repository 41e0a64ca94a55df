using welrobex.Common.Logging;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository {
	/// <summary>
	///  Repository helper class for strongly-typed access to Terminal Events data
	///  (named TerminalEventsRepository).
	/// </summary>
	public sealed class TerminalEventsRepository : ITerminalEventsRepository {

		/// <summary>
		/// Person types.
		/// </summary>
		private enum PersonType {
			Employee,
			Contractor,
			Visitor
		}

		#region "Private fields"

		/// <summary>
		/// Mutex.
		/// </summary>
		private static object syncRoot = new Object();
		/// <summary>
		/// Singleton instance.
		/// </summary>
		private static volatile ITerminalEventsRepository instance;
		/// <summary>
		/// Terminal code of the event being processed on the current thread.
		/// </summary>
		[ThreadStatic]
		private static string threadTerminalCode;
		/// <summary>
		/// Terminal code.
		/// </summary>
		private string TerminalCode { get { return threadTerminalCode; } set { threadTerminalCode = value; } }

		#endregion

		#region "Singleton"
		/// <summary>
		/// Default constructor.
		/// </summary>
		private TerminalEventsRepository() { }
		#endregion

		/// <summary>
		/// The singleton instance.
		/// </summary>
		public static ITerminalEventsRepository Instance {
			get {
				if (instance == null) {
					lock (syncRoot) {
						if (instance == null)
							instance = new TerminalEventsRepository();
					}
				}
				return instance;
			}
			set {
				instance = value;
			}
		}
		/// <summary>
		/// Clock numbers from this base up to the visitor base are read as contractors. Anything
		/// below it is an employee.
		/// </summary>
		private int contractorBase = 1000000000;
		/// <summary>
		/// Clock numbers at or above this base are read as visitors. An int tops out near
		/// 2147483647, so visitor numbers stay below about 147483648.
		/// </summary>
		private int visitorBase = 2000000000;

		/// <summary>
		/// Process an access event.
		/// </summary>
		/// <param name="terminalCode">Terminal code.</param>
		/// <param name="pin">Clock number.</param>
		/// <param name="badgeId">Badge number.</param>
		/// <param name="date">Date of event.</param>
		/// <param name="reader">Reader number.</param>
		public void ProcessAccessEvent(string terminalCode, int pin, string badgeId, DateTime date, int reader) {

			// Stored per thread so helper methods can read it. Overlapping calls on different
			// threads each keep their own terminal code.
			TerminalCode = terminalCode;

			// Terminal lookup comes first. An unknown code must throw before any person record is
			// touched.
			TerminalsDTO terminal = new Terminals(terminalCode).data;

			if (terminal == null) {
				throw new System.ApplicationException(string.Format("No terminal found for terminal code: {0}", terminalCode));
			}

			// get person type and clocking number
			PersonType personType = (pin < visitorBase) ? ((pin < contractorBase) ? PersonType.Employee : PersonType.Contractor) : PersonType.Visitor;
			// Strips the range base so the bare clock number is passed on. For example, 2000000042
			// becomes visitor 42 and 1000000042 becomes contractor 42.
			pin = (personType == PersonType.Visitor) ? (pin - visitorBase) : ((personType == PersonType.Contractor) ? (pin - contractorBase) : pin);

			// get zone
			string zone = (reader == 1) ? terminal.TER_ZON_Code1 : terminal.TER_ZON_Code2;

			// process event date
			if (personType == PersonType.Employee && EmployeesRepository.Instance.CheckIsEmployee(pin)) {
				// Reason 20 is written for every permitted swipe. Employee updates may replace
				// badgeId through the ref argument, and the poll record below uses that updated
				// value.
				UpdateEmployee(pin, ref badgeId, zone, reader, 20, date, 'Y');
				// A poll record is made only when the reader used has a non-null, non-zero
				// auto-swipe setting. Contractors and visitors never get one.
				if (((reader == 1 && terminal.TER_AutoSwipe1 != null && terminal.TER_AutoSwipe1 != 0)
						|| (reader == 2 && terminal.TER_AutoSwipe2 != null && terminal.TER_AutoSwipe2 != 0))) {
					UpdatePollTable(pin, badgeId, reader, date, terminal.TER_Make_Type);
				}
			} else if (personType == PersonType.Contractor && ContractorsRepository.Instance.CheckIsContractor(pin)) {
				UpdateContractor(pin, badgeId, zone, reader, 20, date, 'Y');
			} else if (personType == PersonType.Visitor && VisitorsRepository.Instance.CheckIsVisitor(pin)) {
				UpdateVisitor(pin, badgeId, zone, reader, 20, date, 'Y');
			} else {
				// The pin shown here has already had its range base removed. It is also used when
				// the person type matched but the lookup failed.
				throw new System.ApplicationException(string.Format("Invalid clock number: {0}", pin));
			}

		}
		/// <summary>
		/// Process an access denied event.
		/// </summary>
		/// <param name="terminalCode">Terminal code.</param>
		/// <param name="pin">Clock number.</param>
		/// <param name="badgeId">Badge number.</param>
		/// <param name="date">Date of event.</param>
		/// <param name="reader">Reader number.</param>
		/// <param name="deniedReasonCode">Denied reason code.</param>
		public void ProcessAccessDeniedEvent(string terminalCode, int pin, string badgeId, DateTime date, int reader, int deniedReasonCode) {

			TerminalCode = terminalCode;

			TerminalsDTO terminal = new Terminals(terminalCode).data;

			if (terminal == null) {
				throw new System.ApplicationException(string.Format("No terminal found for terminal code: {0}", terminalCode));
			}

			// get person type and clocking number type and clocking number
			PersonType personType = (pin < visitorBase) ? ((pin < contractorBase) ? PersonType.Employee : PersonType.Contractor) : PersonType.Visitor;
			// This uses the same range split as the permitted-swipe path, so both paths must keep
			// the same bases.
			pin = (personType == PersonType.Visitor) ? (pin - visitorBase) : ((personType == PersonType.Contractor) ? (pin - contractorBase) : pin);

			// get zone
			string zone = (reader == 1) ? terminal.TER_ZON_Code1 : terminal.TER_ZON_Code2;

			//override movement reason if needed
			deniedReasonCode = CheckAccessTraining(deniedReasonCode, pin, date);

			// process event date
			if (personType == PersonType.Employee && EmployeesRepository.Instance.CheckIsEmployee(pin)) {
				// Status 'N' marks the swipe as denied. Unlike a permitted swipe, a denied swipe
				// never writes a poll record.
				UpdateEmployee(pin, ref badgeId, zone, reader, deniedReasonCode, date, 'N');
			} else if (personType == PersonType.Contractor && ContractorsRepository.Instance.CheckIsContractor(pin)) {
				UpdateContractor(pin, badgeId, zone, reader, deniedReasonCode, date, 'N');
			} else if (personType == PersonType.Visitor && VisitorsRepository.Instance.CheckIsVisitor(pin)) {
				UpdateVisitor(pin, badgeId, zone, reader, deniedReasonCode, date, 'N');
			} else {
				throw new System.ApplicationException(string.Format("Invalid clock number: {0}", pin));
			}

		}

		/// <summary>
		/// Process a fire alarm start event.
		/// </summary>
		/// <param name="terminalCode">Terminal code.</param>
		/// <param name="startDateTime">Start date and time of event.</param>
		public void ProcessFireAlarmStartEvent(string terminalCode, DateTime startDateTime) {

			TerminalCode = terminalCode;

			// A fire alarm start marks the groups active ('Y') and opens the relays. Reports are
			// sent only on this start path.
			ProcessFireAlarm(startDateTime, 'Y', "OpenRelay");

		}

		/// <summary>
		/// Process a fire alarm stop event.
		/// </summary>
		/// <param name="terminalCode">Terminal code.</param>
		/// <param name="stopDateTime">Stop date and time of event.</param>
		public void ProcessFireAlarmStopEvent(string terminalCode, DateTime stopDateTime) {

			TerminalCode = terminalCode;

			// A fire alarm stop clears the active flag and closes the relays. Reports are not sent
			// again.
			ProcessFireAlarm(stopDateTime, 'N', "CloseRelay");

		}


		/// <summary>
		/// Set normal Open for doors on terminal for active fire group's.
		/// </summary>
		/// <param name="terminalCode"></param>
		public void SetNormalOpenForActiveFireGroup(string terminalCode) {

			TerminalsDTO terminal = new Terminals(terminalCode).data;

			if (terminal == null) {
				throw new System.ApplicationException(string.Format("No terminal found for terminal code: {0}", terminalCode));
			}

			// Opens the doors only if a fire group covering this terminal is active and no
			// CloseRelay task is already queued for it. This keeps a pending close from being
			// undone.
			if (FireGroup_DefRepository.Instance.CheckFireGroupTerminalActive(terminal.TER_Key) && !FMS_TasksRepository.Instance.TaskExists("CloseRelay", terminal.TER_Key)) {
				FMS_TasksRepository.Instance.SetTaskRequest(FMSServices.ZKAccess, FMSServices.FMS, "OpenRelay", terminal.TER_Key, "1", "TerminalEvents");
			}

		}
		/// <summary>
		/// Process a fire alarm.
		/// </summary>
		/// <param name="date">Date and time of event</param>
		/// <param name="activeFlag">Actve flag to indicate start/stop alarm</param>
		/// <param name="fmsAction">FMS action required to publish</param>
		private void ProcessFireAlarm(DateTime date, char activeFlag, string fmsAction) {

			//get terminal groups
			List<Business.FireGroup_MembersTerminals> terminals = GetListGroupMembersTerminals();

			//get door trigger fire groups
			List<int> doorFireGroups = terminals.Where(x => x.data.TER_Code.ToString().Trim() == TerminalCode.Trim() && (int?)(x.data.FGM_Trigger_Doors) == 89)?.Select(x => x.data.FGM_FGD_Id)?.ToList();
			// get report trigger fire groups
			List<int> reportFireGroups = terminals.Where(x => x.data.TER_Code.ToString().Trim() == TerminalCode.Trim() && (int?)(x.data.FGM_Trigger_Reports) == 89)?.Select(x => x.data.FGM_FGD_Id)?.ToList();

			//proceed with door events
			if (doorFireGroups?.Count > 0) {

				//update fire group flags
				UpdateFireGroupActiveFlag(activeFlag, doorFireGroups, date);

				//get list of terminals for fire groups
				terminals = terminals.Where(x => doorFireGroups.Contains(x.data.FGM_FGD_Id)).ToList();

				//open / close door(s)
				OpenCloseDoors(terminals, fmsAction, date);

			} else {
				// Logged rather than thrown, so report triggers below are still processed.
				WELROBEXLog.Info($"Fire alarm {fmsAction} event triggered by terminal: {TerminalCode} that is not a doors trigger terminal for any fire group", "iTimeBusinessLayer");
			}

			//proceed with report events
			if (reportFireGroups?.Count > 0) {

				//send reports
				if (fmsAction == "OpenRelay") {
					// Reports go out only when the alarm starts. A stop event with report groups
					// does nothing more.
					SendReports(date, reportFireGroups);
				}

			} else {
				WELROBEXLog.Info($"Fire alarm {fmsAction} event triggered by terminal: {TerminalCode} that is not a reports trigger terminal for any fire group", "iTimeBusinessLayer");
			}
		}
		/// <summary>
		/// Update Fire Group flag for groups.
		/// </summary>
		/// <param name="activeFlag"></param>
		/// <param name="fireGroups"></param>
		/// <param name="date"></param>
		/// <exception cref="System.ApplicationException"></exception>
		private void UpdateFireGroupActiveFlag(char activeFlag, List<int> fireGroups, DateTime date) {

			try {

				// If one group fails, the loop stops and earlier groups keep their new flag. Doors
				// are then not opened or closed, because the exception leaves ProcessFireAlarm.
				foreach (int fireGroupId in fireGroups) {
					FireGroup_DefRepository.Instance.UpdateFireGroupActiveFlag(activeFlag, date, fireGroupId);
				}

			} catch (Exception ex) {

				throw new System.ApplicationException($"Error updating fire group flag to active for groups for terminal: {TerminalCode}. {ex.Message}");
			}
		}

		/// <summary>
		/// Open/Close the doors in terminals.
		/// </summary>
		/// <param name="terminals">Fire group and terminal information.</param>
		/// <param name="fmsAction">FMS prefix.</param>
		/// <exception cref="System.ApplicationException"></exception>
		private void OpenCloseDoors(List<Business.FireGroup_MembersTerminals> terminals, string fmsAction, DateTime date) {
			try {

				// Distinct removes duplicate terminals that belong to more than one triggered
				// group, so each door gets one task.
				var triggerTerminals = terminals.Select(x => new { x.data.FGM_TER_Key, x.data.TER_Code }).Distinct().ToList();

				if (triggerTerminals?.Count > 0) {

					for (int i = 0; i < triggerTerminals.Count; i++) {
						// One FMS task is queued per door terminal in the triggered groups,
						// including the terminal that raised the alarm.
						FMS_TasksRepository.Instance.SetTaskRequest(FMSServices.ZKAccess, FMSServices.FMS, fmsAction, triggerTerminals[i].FGM_TER_Key, "1", "TerminalEvents");
					}

				}

			} catch (Exception ex) {

				throw new System.ApplicationException($"Error inserting FMS tasks record to open/close door(s) for terminal: {TerminalCode}. {ex.Message}");
			}
		}

		/// <summary>
		/// Send required reports.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="fireGroups"></param>
		private void SendReports(DateTime date, List<int> fireGroups) {
			FireGroup_ScheduledReportsRepository.Instance.ActionFireGroupScheduledReports(date, fireGroups);
		}

		/// <summary>
		/// Terminal required normal open status
		/// </summary>
		/// <param name="date"></param>
		/// <param name="terminalCode"></param>
		/// <returns></returns>
		private bool TerminalHasNormalOpenState(DateTime date, string terminalCode) {
			return TimedRelaysRepository.Instance.TerminalHasNormalOpenState(date, terminalCode);
		}

		/// <summary>
		/// Get list of Fire Group terminals.
		/// </summary>
		/// <returns>List of Fire Group terminals.</returns>
		/// <exception cref="System.ApplicationException"></exception>
		private List<Business.FireGroup_MembersTerminals> GetListGroupMembersTerminals() {

			// Lookup uses the TerminalCode field set by the calling public method, so that field
			// must be set first.
			TerminalsDTO terminal = new Terminals(TerminalCode).data;

			if (terminal == null) {
				throw new System.ApplicationException(string.Format("No terminal found for terminal code: {0}", TerminalCode));
			}

			// The result covers every group membership tied to this terminal key. Callers then
			// filter it by trigger flags and group ids.
			return FireGroup_MembersTerminalsRepository.Instance.GetListFireGroup_GroupMembersTerminals(terminal.TER_Key);
		}

		/// <summary>
		/// Update employee.
		/// </summary>
		/// <param name="pin">Clock number.</param>
		/// <param name="badgeId">Badge number.</param>
		/// <param name="zone">Zone.</param>
		/// <param name="reader">Reader number.</param>
		/// <param name="reason">Movement reason code.</param>
		/// <param name="date">Date of event.</param>
		/// <param name="status">Status, Y=allowed, N-disallowed.</param>
		private void UpdateEmployee(int pin, ref string badgeId, string zone, int reader, int reason, DateTime date, char status) {
			// update employee
			EmployeesRepository.Instance.ProcessEmployeeAccessEvent(TerminalCode, pin, ref badgeId, zone, reader, reason, date, status);
		}
		/// <summary>
		/// Update contractor.
		/// </summary>
		/// <param name="pin">Clock number.</param>
		/// <param name="badgeId">Badge number.</param>
		/// <param name="zone">Zone.</param>
		/// <param name="reader">Reader number.</param>
		/// <param name="reason">Movement reason code.</param>
		/// <param name="date">Date of event.</param>
		/// <param name="status">Status, Y=allowed, N-disallowed.</param>
		private void UpdateContractor(int pin, string badgeId, string zone, int reader, int reason, DateTime date, char status) {
			// update contractor
			ContractorsRepository.Instance.ProcessContractorAccessEvent(TerminalCode, pin, badgeId, zone, reader, reason, date, status);
		}
		/// <summary>
		/// Update visitor.
		/// </summary>
		/// <param name="pin">Clock number.</param>
		/// <param name="badgeId">Badge number.</param>
		/// <param name="zone">Zone.</param>
		/// <param name="reader">Reader number.</param>
		/// <param name="reason">Movement reason code.</param>
		/// <param name="date">Date of event.</param>
		/// <param name="status">Status, Y=allowed, N-disallowed.</param>	
		private void UpdateVisitor(int pin, string badgeId, string zone, int reader, int reason, DateTime date, char status) {
			// update visitor
			VisitorsRepository.Instance.ProcessVisitorAccessEvent(TerminalCode, pin, badgeId, zone, reader, reason, date, status);
		}
		/// <summary>
		/// Update poll record.
		/// </summary>
		/// <param name="pin">Clock number.</param>
		/// <param name="badgeId">Badge number.</param>
		/// <param name="reader">Reader number.</param>
		/// <param name="date">Date of event.</param>
		/// <param name="terminalType">Terminal make code.</param>
		private void UpdatePollTable(int pin, string badgeId, int reader, DateTime date, string terminalType) {
			// Update the poll table.
			PollRepository.Instance.CreatePollRecord(TerminalCode, pin, badgeId, reader - 1, date, terminalType);
		}
		/// <summary>
		/// Check for failed access training,
		/// and override the denied movement reason if necessary
		/// </summary>
		/// <param name="deniedCode"></param>
		/// <param name="pin"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		private int CheckAccessTraining(int deniedCode, int pin, DateTime date) {

			//get required access training information for user
			List<AccessTraining> accessTraining = TrainingRepository.Instance.welrobex_itime_fms_CheckAccessTraining(TerminalCode, pin, date);

			//check for expired or missing training
			if (accessTraining != null && accessTraining.Count > 0) {

				//set failed reason
				int reason = 0;
				// Starts as the original code, so the original is returned if no single matching
				// movement reason is found.
				string reasonCode = deniedCode.ToString();

				//general
				foreach (AccessTraining item in accessTraining) {
					//expired training takes precedence over missing training if denied and use code set in settings
					if (item.data.AT_Expired_Error != null && item.data.AT_Expired_Error.Value != 0) {
						List<MovementReason> learningExpiredReason = MovementReasonRepository.Instance.GetMovementsContainingDescription(MovementReasonRepository.TrainingExpiredDescription);
						// A reason is used only if exactly one movement reason matches the
						// description. With zero or several matches, the code so far is kept.
						reasonCode = (learningExpiredReason != null && learningExpiredReason.Count == 1) ? learningExpiredReason.Select(x => x.data.MVR_Code.Trim())?.FirstOrDefault<string>() : reasonCode;
						// A non-numeric code skips to the next item. It does not fall through to
						// the missing-training check for this item.
						if (!int.TryParse(reasonCode, out reason)) {
							continue;
						}
						// The first item with expired training decides the reason, and later items
						// are ignored.
						return reason;
					}

					//missing training checked after expired
					if (item.data.AT_Missing_Error != null && item.data.AT_Missing_Error.Value != 0) {
						List<MovementReason> learningMissingReason = MovementReasonRepository.Instance.GetMovementsContainingDescription(MovementReasonRepository.TrainingMissingDescription);
						// Used only when this item has no expired error, or its expired code
						// failed to parse.
						reasonCode = (learningMissingReason != null && learningMissingReason.Count == 1) ? learningMissingReason.Select(x => x.data.MVR_Code.Trim())?.FirstOrDefault<string>() : reasonCode;
						if (!int.TryParse(reasonCode, out reason)) {
							continue;
						}
						return reason;
					}
				}
			}

			// Reached when there are no training rows or no item flags an error.
			return deniedCode;
		}
	}
}
