/*
 * Builds the JSON payloads that access-control terminals pull (schedules, pending device commands
 * and per-employee data) and stores option updates for them. A single shared
 * TerminalUpdatesRepository reads terminal rows through other repository singletons, maps them
 * into the nested DC contract classes, and wraps each serialized list in a JObject. Task flow runs
 * one way: SetTerminalOptions saves full and updated option JSON and queues a SendConfigs task.
 * GetDeviceControlCommandsForController later turns each pending ZKAccess task into a command and
 * saves a new status for it as it goes. Time slot lists hold at most three slots per day.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Web;

namespace iTimeBusinessLayer.Repository
{
	/// <summary>
	/// Sealed singleton; the private constructor forces all access through Instance, so
	/// permanentOptions exists once per shared instance.
	/// </summary>
	public sealed class TerminalUpdatesRepository : ITerminalUpdatesRepository
	{
		/// <summary>
		/// Volatile so the double-checked lock in Instance sees a fully built object; syncRoot
		/// guards only the first creation.
		/// </summary>
		private static volatile ITerminalUpdatesRepository instance;
		private static object syncRoot = new Object();

		/// <summary>
		/// Added to a positive SCH_PAS_id to form the controller schedule id, e.g. SCH_PAS_id 7
		/// becomes 1007; the fixed door schedule ids 2000 and 2001 stay above these as long as
		/// SCH_PAS_id is under 1000.
		/// </summary>
		private const int SCHEDULE_OFFSET = 1000;
		private const int DOOR_ACTVE_SCHEDULEID = 2000;
		private const int DOOR_NORMALOPEN_SCHEDULEID = 2001;

		/// <summary>
		/// Appended after the stored updated options in every SendConfigs command built by
		/// CreateSendConfigsTask, so these three settings go out with each config push.
		/// </summary>
		private List<KeyValuePair<string, string>> permanentOptions = new List<KeyValuePair<string, string>>()
																	{
																		new KeyValuePair<string, string>("Reader1AutoMatch", "1"),
																		new KeyValuePair<string, string>("Reader2AutoMatch", "1"),
																		new KeyValuePair<string, string>("UserWithMulCardOn", "1")
																	};

		private TerminalUpdatesRepository() { }

		/// <summary>
		/// Lazily creates the single repository under a double-checked lock; the setter lets
		/// callers replace it, and assigning null makes the next get build a fresh one.
		/// </summary>
		public static ITerminalUpdatesRepository Instance
		{
			get
			{
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new TerminalUpdatesRepository();
					}
				}

				return instance;
			}

			set
			{
				instance = value;
			}
		}
        
        /// <summary>
        /// Gets the schedules for the specified controller
        /// </summary>
        /// <param name="terminalCode"></param>
        /// <returns></returns>
        public JObject GetSchedulesForController(string terminalCode)
        {
            List<SchedulesDC> schedules = new List<SchedulesDC>();

            // load up the schedule. DB proc only returns schedules for this terminal
            List<iTimeBusinessLayer.Business.TerminalSchedules> sourceSchedules = TerminalSchedulesRepository.Instance.welrobex_itime_fms_GetTerminalSchedules(terminalCode);
            // When the stored procedure returns nothing, the result still holds the two fixed door
            // schedules appended below.
            if (sourceSchedules != null && sourceSchedules.Count > 0)
            {
                foreach (iTimeBusinessLayer.Business.TerminalSchedules item in sourceSchedules)
                {
	                SchedulesDC schedule = new SchedulesDC();

					// The id comes from SCH_PAS_id plus SCHEDULE_OFFSET when that is positive;
					// otherwise SCH_Code is converted with Convert.ToInt32.
					if(item.data.SCH_PAS_id != null && item.data.SCH_PAS_id > 0)
						schedule.SCH_Id = SCHEDULE_OFFSET + item.data.SCH_PAS_id.Value;
					else
						schedule.SCH_Id = Convert.ToInt32(item.data.SCH_Code);

					// A null open flag becomes a space, so only an explicit 'Y' selects the
					// all-day schedule; any other value uses the per-day start and finish times.
					schedule.SCH_Open = item.data.SCH_Open ?? ' ';
                    if (schedule.SCH_Open == 'Y')
                    {
                        CreateOpenSchedule(ref schedule);
                    }
                    else
                    {
						// fill in this schedule's time slots
						AddScheduleTimeSlots(item, ref schedule);
                    }
                    // Database schedules are added in query order; the whole list is re-sorted by
                    // SCH_Id after the two fixed door schedules are appended.
                    schedules.Add(schedule);
                }
            }

            // now get door active schedule
            schedules.Add(GetDoorActiveSchedule(terminalCode));

            // now get door normal open schedule
            schedules.Add(GetDoorNormalOpenSchedule(terminalCode));

            // sort shedules by id
            schedules.Sort((a, b) => a.SCH_Id.CompareTo(b.SCH_Id));
                
            // serialize to JSON
            return new JObject
            {
                ["result"] = JToken.FromObject(JsonConvert.SerializeObject(schedules))
            };
        }
        
        /// <summary>
        /// Get updates to defined device control commands for the specified controller
        /// </summary>
        /// <param name="terminalCode">Controller code</param>
        /// <returns></returns>
        public JObject GetDeviceControlCommandsForController(string terminalCode)
        {
            // Only tasks returned by GetNewTerminalTasks for this terminal's key are considered;
            // with none, the result is an empty list serialized as "[]".
            List<DeviceControlDC> commands = new List<DeviceControlDC>();

            // let's look for commands that havent been sent yet
            iTimeBusinessLayer.Business.Terminals terminal = new iTimeBusinessLayer.Business.Terminals(terminalCode);
            if (terminal != null)
            {
                List<iTimeBusinessLayer.Business.FMS_Tasks> tasks = FMS_TasksRepository.Instance.GetNewTerminalTasks(terminal.data.TER_Key);

				if (tasks != null && tasks.Count > 0)
                {
                    // yes, there are some tasks that havent been sent to the controller,
                    // lets check that the date is not too old - service may have not been running
                    // export old tasks
                    foreach (iTimeBusinessLayer.Business.FMS_Tasks task in tasks)
                    {
                        // Minutes since the task was set. A task with no FMS_DateSet gets 100,
                        // which is past the five-minute limit the fire alarm handlers apply. For
                        // example, a task set 3 minutes ago gives 3 and is acted on.
                        double timeDiff = task.data.FMS_DateSet.HasValue ? (DateTime.Now - task.data.FMS_DateSet.Value).TotalMinutes : 100;

                        // we only need to export commands targeted at the controller
                        if (task.data.FMS_Target == "ZKAccess")
                        {
                            // Each handled case builds its command and saves the task's new
                            // status. Task names not listed here, and tasks whose FMS_Target is
                            // not ZKAccess, keep their status unchanged.
                            switch (task.data.FMS_Task)
                            {
                                case "RebootTerminal":
                                    commands.Add(CreateRebootDeviceTask(task));
                                    WELROBEXLog.Debug("Created reboot task for terminal: " + terminalCode, "TerminalUpdatesRepository");
                                    break;
								case "OpenRelay":
									commands.Add(CreateOpenRelayTask(task));
									WELROBEXLog.Debug("Created open relay task for terminal: " + terminalCode, "TerminalUpdatesRepository");
									break;
								case "CloseRelay":
									commands.Add(CreateCloseRelayTask(task));
									WELROBEXLog.Debug("Created close relay task for terminal: " + terminalCode, "TerminalUpdatesRepository");
									break;
                                case "SimFireAlarm":
                                    // Both alarm cases add the object their handler returns, which
                                    // has no fields set, whether or not the alarm event was
                                    // processed.
                                    commands.Add(CreateSimFireAlarmTask(timeDiff, task, terminal.data.TER_Code));
                                    WELROBEXLog.Debug("Created fire alarm start simulation task for terminal: " + terminalCode, "TerminalUpdatesRepository");
                                    break;
                                case "TurnAlarmOff":
                                    commands.Add(CreateTurnAlarmOffTask(timeDiff, task, terminal.data.TER_Code));
                                    WELROBEXLog.Debug("Created fire alarm stop simulation task for terminal: " + terminalCode, "TerminalUpdatesRepository");
                                    break;
								case "SendConfigs":
									DeviceControlDC setConfigsTask = CreateSendConfigsTask(task, terminalCode);
									// A null command means no updated options are stored. Continue
									// skips the add and the log line and moves to the next task,
									// though the task has already been marked done.
									if(setConfigsTask == null)		// means there were no configs to send
										continue;
									commands.Add(setConfigsTask);
									WELROBEXLog.Debug("Created send config task for terminal: " + terminalCode, "TerminalUpdatesRepository");
									break;
                                case "TableCounts":
                                    commands.Add(CreateGetTableCountsTask(task));
                                    WELROBEXLog.Debug("Created get table counts task for terminal: " + terminalCode, "TerminalUpdatesRepository");
                                    break;
								// ResetTerminal adds no command. It clears the terminal's cached
								// S, E, B and A entries, and it throws if the terminal cannot be
								// found; that exception propagates out of this method.
								case "ResetTerminal":
                                        ClearCachedDataForTerminal(task, terminalCode);
                                        WELROBEXLog.Debug("Cleared entire cache for reset of terminal: " + terminalCode, "TerminalUpdatesRepository");
										break;
							}
						}
                    }
                }
            }

            // The list is serialized to a JSON string first, so "result" holds a string token
            // containing JSON text, not a nested array; the consumer has to parse it a second
            // time.
            return new JObject
            {
                ["result"] = JToken.FromObject(JsonConvert.SerializeObject(commands))
			};
		}

        /// <summary>
        /// Gets the requested employee data for the specified controller
        /// </summary>
        /// <param name="terminalCode"></param>
        /// <param name="requestTypes"></param>
        /// <returns></returns>
        public JObject GetEmployeeUpdatesForController(string terminalCode, List<int> requestTypes)
        {
            List<EmployeeUpdateDC> employeeData = new List<EmployeeUpdateDC>();
			List<EmployeeBioDC> employeeBio = new List<EmployeeBioDC>();
			List<EmployeeSchedulesDC> schedules = null;
			List<EmployeeAuthorizeDC> employeeAuthorizeData = new List<EmployeeAuthorizeDC>();
			List<EmployeeBiometricsDC> employeeBiometricsData = new List<EmployeeBiometricsDC>();
			
            // get updated access groups for this terminal
            List<iTimeBusinessLayer.Business.TerminalAccessGroups> trmAccessGroups = TerminalAccessGroupsRepository.Instance.welrobex_itime_fms_GetTerminalAccessLevelsNoZones(terminalCode);
            
            // generate missing schedule records before proceeding
            TerminalEmployeesRepository.Instance.welrobex_itime_fms_InsertTerminalEmployeeSchedules(terminalCode, null, null);

			// get employee schedules for this terminal
            List<EmployeeBioData> biometrics;
            // Runs after welrobex_itime_fms_InsertTerminalEmployeeSchedules so the schedule rows
            // it generates are returned. The same call hands back every biometric row through the
            // out parameter, and these are filtered per employee below.
            List<TerminalEmployees> emps = TerminalEmployeesRepository.Instance.welrobex_itime_fms_GetTerminalEmployeeSchedules(terminalCode, out biometrics);
            foreach (TerminalEmployees emp in emps)
            {
				// requestTypes holds EmployeeDataType values as ints, and each section is built
				// only when its number (1, 2 or 3) is present. The PIN sent is the clock number
				// itself, and EMU_ClockNo is its trimmed text.
				if(requestTypes.Contains((int)EmployeeDataType.Employee))
				{
					// Employee data - fixed data
					employeeData.Add(new EmployeeUpdateDC()
					{
						EMU_ClockNo = emp.data.TES_ClockNo.ToString().Trim(),
						EMU_BadgeNo = emp.data.TES_Badge_Id.Trim(),
						EMU_PIN = emp.data.TES_ClockNo,
						EMU_Password = "",
						EMU_StartTime = emp.data.TES_JoinDate,
						EMU_EndTime = emp.data.TES_LeaveDate,
						EMU_Group = "",
						EMU_IsSupervisor = (emp.data.TES_Is_Sup == 'Y') ? true : false,
						EMU_IsDisabled = (emp.data.TES_Is_Disabled == 'Y') ? true : false
					});
				}

				// if this is part of a full update
				if(requestTypes.Contains((int)EmployeeDataType.Biometrics))
				{
					// Filters the shared biometrics list for this clock number; an employee with
					// no templates gets no entry at all rather than an empty one.
					employeeBio = GetEmployeeBiometrics(emp.data.TES_ClockNo, biometrics);
					if (employeeBio.Count > 0)
						employeeBiometricsData.Add( new EmployeeBiometricsDC()
						{
							BIO_Pin = emp.data.TES_ClockNo, 
							BIO_Templates = employeeBio
						});
				}

				if(requestTypes.Contains((int)EmployeeDataType.Schedules))
				{
					// populate the employee's allowed door access groups
					schedules = GetEmployeeSchedules(emp.data, trmAccessGroups);
					// Every employee gets an authorize entry when schedules are requested, even
					// when the mapping list is empty because no access groups match.
					employeeAuthorizeData.Add(new EmployeeAuthorizeDC()
					{
						EMA_Pin = emp.data.TES_ClockNo,
						EMA_Mappings = schedules
					});
				}
            }

			JObject serialisedData = new JObject();

			// Keys are "result" plus the enum number, e.g. "result1" for employees. A section with
			// no rows, or one not requested, is set to null. Non-empty sections hold
			// double-encoded JSON strings, as in the other methods.
			serialisedData["result" + ((int)EmployeeDataType.Employee).ToString()] = employeeData.Count > 0 ?JToken.FromObject(JsonConvert.SerializeObject(employeeData)) : null;
			serialisedData["result" + ((int)EmployeeDataType.Biometrics).ToString()] = employeeBiometricsData.Count > 0 ? JToken.FromObject(JsonConvert.SerializeObject(employeeBiometricsData)) : null;
			serialisedData["result" + ((int)EmployeeDataType.Schedules).ToString()] = employeeAuthorizeData.Count > 0 ? JToken.FromObject(JsonConvert.SerializeObject(employeeAuthorizeData)) : null;
			
			return serialisedData;
        }

		/// <summary>
		/// Returns the stored full option JSON, or with full set to false the updated-only JSON
		/// that SetTerminalOptions wrote; an empty string means the terminal has no options record.
		/// </summary>
		public string GetTerminalOptions(string terminalCode, bool full = true)
		{
			iTimeBusinessLayer.Business.Terminal_Options options = new iTimeBusinessLayer.Business.Terminal_Options(terminalCode);

			if (options.data == null)
				return "";

			if (!full)
				return options.data.TEO_JsonOptions_Updated;

			return options.data.TEO_JsonOptions;
		}

		/// <summary>
		/// Persists both option lists, then queues a SendConfigs task for the terminal, which
		/// GetDeviceControlCommandsForController later turns into a command. If saving fails, the
		/// task is not created.
		/// </summary>
		public void SetTerminalOptions(List<KeyValuePair<string, string>> fullOptionsList, List<KeyValuePair<string, string>> updatedOptionsList, string terminalCode, int terminalKey)
		{
			DeviceControlDC terminalOptions = new DeviceControlDC()
			{
				CMD_Action = "Set Options",
				CMD_DeviceID = "1",
				CMD_EmpGroup = "",
				CMD_EmpPin = ""
			};

			// save these configs to the database
			try
			{
				// One DeviceControlDC is serialized twice with CMD_Params swapped in between. Both
				// stored strings therefore share the "Set Options" action and device id "1" and
				// differ only in their parameter list.
				terminalOptions.CMD_Params = fullOptionsList;
				string fullOptions = JsonConvert.SerializeObject(terminalOptions);
				terminalOptions.CMD_Params = updatedOptionsList;
				string updatedOptions = JsonConvert.SerializeObject(terminalOptions);

				// terminalCode becomes TEO_TER_Code, the same code GetTerminalOptions loads by.
				iTimeBusinessLayer.Business.Terminal_Options options = new iTimeBusinessLayer.Business.Terminal_Options(new Terminal_OptionsDTO()
				{
					TEO_TER_Code = terminalCode,
					TEO_JsonOptions = fullOptions,
					TEO_JsonOptions_Updated = updatedOptions
				});

				options.SaveRecord();
			}
			catch (Exception ex)
			{
				// Failures are rethrown as ApplicationException with the original message included
				// in the text.
				throw new ApplicationException("Error saving terminal options to database: " + ex.Message);
			}

			// create the Fms_Tasks record
			try
			{
				// The task carries the terminal key and data "1". Its name must match the
				// "SendConfigs" case in GetDeviceControlCommandsForController for the options to
				// be sent.
				FMS_TasksRepository.Instance.SetTaskRequest(FMSServices.ZKAccess, FMSServices.FMS, "SendConfigs", terminalKey, "1", "TerminalUpdates");
			}
			catch (Exception ex)
			{
				throw new ApplicationException("Error creating Fms_Tasks record for updated terminal options terminal options: " + ex.Message);
			}
		}

		#region Private Methods

		/// <summary>
		/// Clears the S, E, B and A cache entries for the terminal's key and marks the task done;
		/// it throws when the code does not resolve to a terminal with a non-zero key.
		/// </summary>
		private void ClearCachedDataForTerminal(iTimeBusinessLayer.Business.FMS_Tasks task, string terminalCode)
		{
			// define cached data to clear
			List<string> entriesToClear = new List<string>()
										  {
											  "S",
											  "E",
											  "B",
											  "A"
										  };

			// get the data about this terminal
			Terminals terminal = new Terminals(terminalCode);
			if(terminal == null || terminal.data == null || terminal.data.TER_Key == 0)
				throw new ApplicationException("Unable to find terminal with code " + terminalCode + ".");

			int terminalKey = terminal.data.TER_Key;

			// clear the terminal cache
			TerminalsCacheRepository.Instance.ClearCacheForTerminal(terminalKey, entriesToClear);

            // finally - mark the task as done
            task.data.FMS_Status = 'O';
			// Status is saved only after the cache clear returns, so a failure there leaves the
			// task unmarked.
			task.data.Save();
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		private DeviceControlDC CreateGetTableCountsTask(iTimeBusinessLayer.Business.FMS_Tasks task)
        {
            // Builds a "Table Counts" command for the device id held in FMS_Data and saves the
            // task as done ('O') before returning it.
            DeviceControlDC deviceRebootTask = new DeviceControlDC();

            deviceRebootTask.CMD_Action = "Table Counts";
            deviceRebootTask.CMD_DeviceID = task.data.FMS_Data;
            deviceRebootTask.CMD_EmpGroup = "";
            deviceRebootTask.CMD_EmpPin = "";

            // finally - mark the task as done
            task.data.FMS_Status = 'O';
            task.data.Save();

            return deviceRebootTask;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		private DeviceControlDC CreateRebootDeviceTask(iTimeBusinessLayer.Business.FMS_Tasks task)
        {
            // Same shape as the table-count command but with action "Reboot Device"; FMS_Data
            // supplies the device id, and the task is saved as done before the command is
            // returned.
            DeviceControlDC deviceRebootTask = new DeviceControlDC();

            deviceRebootTask.CMD_Action = "Reboot Device";
            deviceRebootTask.CMD_DeviceID = task.data.FMS_Data;
            deviceRebootTask.CMD_EmpGroup = "";
            deviceRebootTask.CMD_EmpPin = "";

            // finally - mark the task as done
            task.data.FMS_Status = 'O';
            task.data.Save();

            return deviceRebootTask;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		private DeviceControlDC CreateOpenRelayTask(iTimeBusinessLayer.Business.FMS_Tasks task)
		{
			// Builds an "Output Operation" command with two parameters in this order: "Lock
			// Output" set to "01", then "Normal Open" set to "true".
			DeviceControlDC openRelayTask = new DeviceControlDC();

			openRelayTask.CMD_Action = "Output Operation";
			openRelayTask.CMD_DeviceID = task.data.FMS_Data;
			openRelayTask.CMD_EmpGroup = "";
			openRelayTask.CMD_EmpPin = "";
			openRelayTask.CMD_Params = new List<KeyValuePair<string, string>>();

			KeyValuePair<string, string> param0 = new KeyValuePair<string, string>("Lock Output", "01");
			openRelayTask.CMD_Params.Add(param0);
			KeyValuePair<string, string> param = new KeyValuePair<string, string>("Normal Open", "true");
			openRelayTask.CMD_Params.Add(param);

			// finally - mark the task as done
			task.data.FMS_Status = 'O';
			task.data.Save();

			return openRelayTask;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		private DeviceControlDC CreateCloseRelayTask(iTimeBusinessLayer.Business.FMS_Tasks task)
		{
			// Builds an "Always On/Off" command with a single "Disabled" parameter of "00"; the
			// device id again comes from FMS_Data.
			DeviceControlDC closeRelayTask = new DeviceControlDC();

			closeRelayTask.CMD_Action = "Always On/Off";
			closeRelayTask.CMD_DeviceID = task.data.FMS_Data;
			closeRelayTask.CMD_EmpGroup = "";
			closeRelayTask.CMD_EmpPin = "";
			closeRelayTask.CMD_Params = new List<KeyValuePair<string, string>>();

			KeyValuePair<string, string> param = new KeyValuePair<string, string>("Disabled", "00");
			closeRelayTask.CMD_Params.Add(param);

			// finally - mark the task as done
			task.data.FMS_Status = 'O';
			task.data.Save();

			return closeRelayTask;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="timeDiff"></param>
		/// <param name="task"></param>
		/// <param name="terminalCode"></param>
		/// <returns></returns>
		private DeviceControlDC CreateSimFireAlarmTask(double timeDiff, iTimeBusinessLayer.Business.FMS_Tasks task, string terminalCode)
        {
            // fire alarms need to be sent within the next 5 minutes otherwise they are discarded
            DeviceControlDC commandData = new DeviceControlDC();

			// Only tasks set less than five minutes ago raise the alarm, and the event uses the
			// current time rather than FMS_DateSet. For example, timeDiff 4.9 processes the event
			// and marks the task 'O', while 5.0, or the 100 used for a missing date, marks it 'W'.
			if (timeDiff < 5)
            {
                // process this record as if it was a real alarm 
                TerminalEventsRepository.Instance.ProcessFireAlarmStartEvent(terminalCode, DateTime.Now);

                // mark task as done 
                task.data.FMS_Status = 'O';
                task.data.Save();

                return commandData;
            }

			// mark as waiting
			task.data.FMS_Status = 'W';
			task.data.Save();

			return commandData;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="timeDiff"></param>
		/// <param name="task"></param>
		/// <param name="terminalCode"></param>
		/// <returns></returns>
		private DeviceControlDC CreateTurnAlarmOffTask(double timeDiff, iTimeBusinessLayer.Business.FMS_Tasks task, string terminalCode)
        {
            // Mirrors CreateSimFireAlarmTask with the stop event: under five minutes it processes
            // the event and marks the task 'O', otherwise it marks it 'W'. Either way the returned
            // command has no fields set.
            DeviceControlDC commandData = new DeviceControlDC();

			// fire alarm needs to be sent within the next 5 minutes otherwise discarded
			if (timeDiff < 5)
            { 
                TerminalEventsRepository.Instance.ProcessFireAlarmStopEvent(terminalCode, DateTime.Now);

                // mark task as done 
                task.data.FMS_Status = 'O';
                task.data.Save();

                return commandData;
            }

			// mark as waiting
			task.data.FMS_Status = 'W';
			task.data.Save();

			return commandData;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="task"></param>
		/// <param name="terminalCode"></param>
		/// <returns></returns>
		private DeviceControlDC CreateSendConfigsTask (FMS_Tasks task, string terminalCode)
		{
			// Stays null when no updated options are stored, which tells the caller to skip the
			// task; the task is still marked done below.
			DeviceControlDC commandData = null;

			// get options for the terminal
			string result = GetTerminalOptions(terminalCode, false);

			// if there are configs to send
			if(!String.IsNullOrEmpty(result))
			{
				commandData = new DeviceControlDC();
				// The updated JSON was written by SetTerminalOptions from a DeviceControlDC, so it
				// deserializes back into the action, device id and parameters saved there.
				commandData = JsonConvert.DeserializeObject<DeviceControlDC>(result);

				// A stored null parameter list is replaced by an empty one so permanentOptions can
				// be appended; for example, two saved options produce five parameters.
				if(commandData.CMD_Params == null) 
					commandData.CMD_Params = new List<KeyValuePair<string, string>>();

				commandData.CMD_Params.AddRange(permanentOptions);
			}

			// finally - mark task as done
			task.data.FMS_Status = 'O';
			task.data.Save();

			return commandData;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="terminalCode"></param>
		/// <returns></returns>
		private SchedulesDC GetDoorActiveSchedule(string terminalCode)
        {
			// Fixed schedule id 2000, flagged with SCH_IsDoorActiveSchedule and filled by
			// CreateOpenSchedule, so it is open all day every day.
			SchedulesDC schedule = new SchedulesDC()
			{
				SCH_Id = DOOR_ACTVE_SCHEDULEID,
				SCH_Open = 'Y',
				SCH_IsDoorActiveSchedule = true
			};

			CreateOpenSchedule(ref schedule);
            return schedule; 
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="terminalCode"></param>
		/// <returns></returns>
		private SchedulesDC GetDoorNormalOpenSchedule(string terminalCode)
        {
			// fixed schedule
			SchedulesDC schedule = new SchedulesDC()
			{
				SCH_Id = DOOR_NORMALOPEN_SCHEDULEID,
				SCH_Open = ' ',
				SCH_IsDoorNormalOpenSchedule = true
			};

			// get data and build up schedule
			List<TimedRelaysDTO> data = TimedRelaysRepository.Instance.GetListTimedRelaysByTerminalCode(terminalCode).Select(x => x.data).ToList();
            // currentTimeSlotList and startTime carry state across rows. Rows must arrive grouped
            // by day with each Open before its Close, since a Close pairs with the latest Open
            // seen, even one from an earlier day.
            TimeSlotsListDC currentTimeSlotList = null;
            string lastDay = "";
            TimeSpan startTime = new TimeSpan();

            // Days with no relay rows keep null slot lists, unlike the door active schedule.
            if (data != null && data.Count > 0)
            {
                foreach (TimedRelaysDTO item in data)
                {
                    // create the correct structures and reinitialise lastday
                    // there should be 7 record visited
                    if (item.REL_Day != lastDay)
                    {
                        // A change of day allocates a new list for that day. If the same day
                        // appeared again after a different day, its list would be replaced and its
                        // earlier slots lost.
                        switch (item.REL_Day)
                        {
                            case "Mon":
                                schedule.SCH_MonTimeSlots = new TimeSlotsListDC();
                                currentTimeSlotList = schedule.SCH_MonTimeSlots;
                                break;

                            case "Tue":
                                schedule.SCH_TuesTimeSlots = new TimeSlotsListDC();
                                currentTimeSlotList = schedule.SCH_TuesTimeSlots;
                                break;

                            case "Wed":
                                schedule.SCH_WedTimeSlots = new TimeSlotsListDC();
                                currentTimeSlotList = schedule.SCH_WedTimeSlots;
                                break;

                            case "Thu":
                                schedule.SCH_ThursTimeSlots = new TimeSlotsListDC();
                                currentTimeSlotList = schedule.SCH_ThursTimeSlots;
                                break;

                            case "Fri":
                                schedule.SCH_FriTimeSlots = new TimeSlotsListDC();
                                currentTimeSlotList = schedule.SCH_FriTimeSlots;
                                break;

                            case "Sat":
                                schedule.SCH_SatTimeSlots = new TimeSlotsListDC();
                                currentTimeSlotList = schedule.SCH_SatTimeSlots;
                                break;

                            case "Sun":
                                schedule.SCH_SunTimeSlots = new TimeSlotsListDC();
                                currentTimeSlotList = schedule.SCH_SunTimeSlots;
                                break;

                            // Day names must be the three-letter forms above; any other value
                            // aborts the whole schedule with an exception.
                            default:
                                throw new ApplicationException("Invalid day set for timed relay. Terminal: " + terminalCode + "   Day: " + item.REL_Day);
                        }
                        lastDay = item.REL_Day;
                    }

                    // A row with no time throws, and the message says whether it was the Open or
                    // the Close row.
                    if (item.REL_Time != null)       // has the time been set?
                    {
                        // The time is cut to whole hours, minutes and seconds. For example, Mon
                        // Open 08:00 followed by Mon Close 12:30 adds a slot from 08:00 to 12:30.
                        // A fourth Open/Close pair in one day is dropped because
                        // TimeSlotsListDC.Add refuses more than three slots.
                        TimeSpan fullTime = item.REL_Time.Value.TimeOfDay;
                        // REL_OpenClose values other than "Open" and "Close" are skipped without
                        // error.
                        if (item.REL_OpenClose == "Open")
                            startTime = new TimeSpan(fullTime.Hours, fullTime.Minutes, fullTime.Seconds);
                        else if (item.REL_OpenClose == "Close")
                            currentTimeSlotList.Add(new TimeSlotDC(startTime, new TimeSpan(fullTime.Hours, fullTime.Minutes, fullTime.Seconds)));
                    }
                    else
                        throw new ApplicationException(item.REL_OpenClose + " time not set for timed relay. Terminal: " + terminalCode + "   Day: " + item.REL_Day);
                }
            }
            return schedule; 
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="clockNo"></param>
		/// <param name="bioData"></param>
		/// <returns></returns>
		private List<EmployeeBioDC> GetEmployeeBiometrics(int clockNo, List<EmployeeBioData> bioData)
		{
			List<EmployeeBioDC> employeeBio = new List<EmployeeBioDC>();
			// Picks this clock number's rows from the full biometric list in finger order;
			// template and enrolled-by text are trimmed, and a null emergency flag becomes false.
			List<EmployeeBioDataDTO> biometrics = bioData.Select(x => x.data)
														 .Where(x => x.EMB_ClockNumber == clockNo)
														 .OrderBy(x => x.EMB_Finger)
														 .ToList();

			foreach (EmployeeBioDataDTO item in biometrics)
			{
				employeeBio.Add(new EmployeeBioDC()
				{
					EMB_Finger = item.EMB_Finger,
					EMB_EnrolledBy = item.EMB_EnrolledBy.Trim(),
					EMB_IsEmergencyFinger = item.EMB_IsEmergencyFinger.GetValueOrDefault(),
					EMB_Template = item.EMB_Template.Trim(),
				});
			}
			return employeeBio;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="employee"></param>
		/// <param name="trm_accessGroups"></param>
		/// <returns></returns>
		private List<EmployeeSchedulesDC> GetEmployeeSchedules(TerminalEmployeesDTO employee, List<TerminalAccessGroups> trm_accessGroups)
        {
			// TES_AccessGroups and TES_Schedules are parallel dot-separated lists, so the group at
			// position i is paired with the schedule at the same position. For example, groups
			// "3.NULL.5" with schedules "1001.0.1002" map group 3 to time zone 1001 and group 5 to
			// 1002, provided both groups are in trm_accessGroups.
			char sep = '.';
			string[] groups = string.IsNullOrEmpty(employee.TES_AccessGroups) ? null : employee.TES_AccessGroups.Split(sep);
			string[] schedules = string.IsNullOrEmpty(employee.TES_Schedules) ? null : employee.TES_Schedules.Split(sep);
			TerminalAccessGroupsDTO accessGroup = null;
			EmployeeSchedulesDC employeeSchedule = null;

			List<EmployeeSchedulesDC> employeeSchedules = new List<EmployeeSchedulesDC>();

            // No groups means no mappings, yet the caller still adds an authorize entry with this
            // empty list.
            if (groups == null)
                return employeeSchedules;

            for (int i = 0; i < groups.Length; i++)
			{
                // "NULL" in any letter case marks an unused position and is skipped.
                if(groups[i].ToUpper() != "NULL")
				{
					// Group ids must parse as short; groups not assigned to this terminal are
					// skipped without error.
					accessGroup = trm_accessGroups.Select(x => x.data).Where(x => x.ACG_ALD_Id == short.Parse(groups[i])).FirstOrDefault();
					if (accessGroup == null)
						continue;

					int timeZone;
					// A schedule entry that is not an integer aborts the whole employee update
					// with an exception.
					if(int.TryParse(schedules[i], out timeZone))
					{
						employeeSchedule = new EmployeeSchedulesDC()
						{
							EMU_AuthorizeDoorIds = GetDoorsFromDoorGroup(accessGroup.ACG_ALD_DoorGroup),
							EMU_AuthorizeTimeZone = timeZone
						};

						employeeSchedules.Add(employeeSchedule);
					}
					else
					{
						throw new ApplicationException("Non integer schedule Id encountered: " + schedules[i]);
					}
				}
            }

            return employeeSchedules;
        }

		private string GetDoorsFromDoorGroup(int doorGroup)
		{
			return "1";
		}

		#region Utility Methods
		
        /// <summary>
        /// 
        /// </summary>
        /// <param name="trmSchedule"></param>
        private void CreateOpenSchedule(ref SchedulesDC trmSchedule)
        {
            // Fills all seven days with one slot from 00:00:00 to 23:59:59, replacing whatever
            // slot lists the schedule had.
            trmSchedule.SCH_MonTimeSlots = new TimeSlotsListDC();
            trmSchedule.SCH_MonTimeSlots.Add(new TimeSlotDC(new TimeSpan(0,0,0), new TimeSpan(23,59,59)));
            trmSchedule.SCH_TuesTimeSlots = new TimeSlotsListDC();
            trmSchedule.SCH_TuesTimeSlots.Add(new TimeSlotDC(new TimeSpan(0, 0, 0), new TimeSpan(23, 59, 59)));
            trmSchedule.SCH_WedTimeSlots = new TimeSlotsListDC();
            trmSchedule.SCH_WedTimeSlots.Add(new TimeSlotDC(new TimeSpan(0, 0, 0), new TimeSpan(23, 59, 59)));
            trmSchedule.SCH_ThursTimeSlots = new TimeSlotsListDC();
            trmSchedule.SCH_ThursTimeSlots.Add(new TimeSlotDC(new TimeSpan(0, 0, 0), new TimeSpan(23, 59, 59)));
            trmSchedule.SCH_FriTimeSlots = new TimeSlotsListDC();
            trmSchedule.SCH_FriTimeSlots.Add(new TimeSlotDC(new TimeSpan(0, 0, 0), new TimeSpan(23, 59, 59)));
            trmSchedule.SCH_SatTimeSlots = new TimeSlotsListDC();
            trmSchedule.SCH_SatTimeSlots.Add(new TimeSlotDC(new TimeSpan(0, 0, 0), new TimeSpan(23, 59, 59)));
            trmSchedule.SCH_SunTimeSlots = new TimeSlotsListDC();
            trmSchedule.SCH_SunTimeSlots.Add(new TimeSlotDC(new TimeSpan(0, 0, 0), new TimeSpan(23, 59, 59)));
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="schedule"></param>
		/// <param name="trmSchedule"></param>
		private void AddScheduleTimeSlots(iTimeBusinessLayer.Business.TerminalSchedules schedule, ref SchedulesDC trmSchedule)
        {
            // populate each day
            trmSchedule.SCH_MonTimeSlots = new TimeSlotsListDC();
            // Each day gets exactly one slot built from the time of day of its start and finish
            // values. A missing value becomes 00:00:00, so a day with neither set becomes a slot
            // from 00:00:00 to 00:00:00.
            TimeSpan startTime = schedule.data.SCH_Mon_Start == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Mon_Start.Value.TimeOfDay;
            TimeSpan endTime = schedule.data.SCH_Mon_Finish == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Mon_Finish.Value.TimeOfDay;
            trmSchedule.SCH_MonTimeSlots.Add(new TimeSlotDC(startTime, endTime));

            trmSchedule.SCH_TuesTimeSlots = new TimeSlotsListDC();
            startTime = schedule.data.SCH_Tue_Start == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Tue_Start.Value.TimeOfDay;
            endTime = schedule.data.SCH_Tue_Finish == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Tue_Finish.Value.TimeOfDay;
            trmSchedule.SCH_TuesTimeSlots.Add(new TimeSlotDC(startTime, endTime));

            trmSchedule.SCH_WedTimeSlots = new TimeSlotsListDC();
            startTime = schedule.data.SCH_Wed_Start == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Wed_Start.Value.TimeOfDay;
            endTime = schedule.data.SCH_Wed_Finish == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Wed_Finish.Value.TimeOfDay;
            trmSchedule.SCH_WedTimeSlots.Add(new TimeSlotDC(startTime, endTime));

            trmSchedule.SCH_ThursTimeSlots = new TimeSlotsListDC();
            startTime = schedule.data.SCH_Thu_Start == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Thu_Start.Value.TimeOfDay;
            endTime = schedule.data.SCH_Thu_Finish == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Thu_Finish.Value.TimeOfDay;
            trmSchedule.SCH_ThursTimeSlots.Add(new TimeSlotDC(startTime, endTime));

            trmSchedule.SCH_FriTimeSlots = new TimeSlotsListDC();
            startTime = schedule.data.SCH_Fri_Start == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Fri_Start.Value.TimeOfDay;
            endTime = schedule.data.SCH_Fri_Finish == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Fri_Finish.Value.TimeOfDay;
            trmSchedule.SCH_FriTimeSlots.Add(new TimeSlotDC(startTime, endTime));

            trmSchedule.SCH_SatTimeSlots = new TimeSlotsListDC();
            startTime = schedule.data.SCH_Sat_Start == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Sat_Start.Value.TimeOfDay;
            endTime = schedule.data.SCH_Sat_Finish == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Sat_Finish.Value.TimeOfDay;
            trmSchedule.SCH_SatTimeSlots.Add(new TimeSlotDC(startTime, endTime));

            trmSchedule.SCH_SunTimeSlots = new TimeSlotsListDC();
            startTime = schedule.data.SCH_Sun_Start == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Sun_Start.Value.TimeOfDay;
            endTime = schedule.data.SCH_Sun_Finish == null ? new TimeSpan(0, 0, 0) : schedule.data.SCH_Sun_Finish.Value.TimeOfDay;
            trmSchedule.SCH_SunTimeSlots.Add(new TimeSlotDC(startTime, endTime));
        }

        #endregion

		/// <summary>
		/// Base for the contract types that carry an operation name; BSE_Operation defaults to
		/// "Update".
		/// </summary>
		[DataContract()]
		public class BaseDC
		{
			/// <summary>
			/// The only values the BSE_Operation setter accepts. Matching is case-sensitive, and
			/// any other value leaves the current operation unchanged.
			/// </summary>
			private static List<string> Operations = new List<string>() { "Update", "Delete", "Query", "Count" };
			private string operation = "Update";

			public BaseDC()
			{
			}

			/// <summary>
			/// Assigns opType directly, without the list check that the property setter applies.
			/// </summary>
			public BaseDC(string opType)
			{
				operation = opType;
			}

			[DataMember, Required]
			public string BSE_Operation 
			{
				get
				{
					return operation;
				}
				set 
				{ 
					if(Operations.Find(x => x.Equals(value)) != null)
						operation = value; 
				}
			}
		}

		#endregion
		#region Permissions

		/// <summary>
		/// employee access groups when deployed to controller are referred as permissions
		/// </summary>
		[DataContract()]
		public class EmployeeUpdateDC : BaseDC
        {
			public EmployeeUpdateDC()
			{
			}

			/// <summary>
			/// GetEmployeeUpdatesForController uses the parameterless constructor, so its entries
			/// keep the default "Update" operation.
			/// </summary>
			public EmployeeUpdateDC(int pin, string badgeno, string password, string group, DateTime starttime, DateTime endtime, 
									string operation, string clockno, bool isDisabled, bool isSupervisor) : base(operation)
			{
				EMU_PIN = pin;
				EMU_BadgeNo = badgeno;
				EMU_Password = password;
				EMU_Group = group;
				EMU_StartTime = starttime;
				EMU_EndTime = endtime;
				EMU_IsDisabled = isDisabled;
				EMU_IsSupervisor = isSupervisor;
				EMU_ClockNo = clockno;
			}

			[DataMember]
			public int EMU_PIN { get; set; }

			[DataMember]
			public string EMU_ClockNo { get; set; }

			[DataMember]
			public string EMU_BadgeNo { get; set; }

			[DataMember]
			public string EMU_Password { get; set; }

			[DataMember]
			public string EMU_Group { get; set; }

			[DataMember]
			public DateTime EMU_StartTime { get; set; }

			[DataMember]
			public DateTime EMU_EndTime { get; set; }

			[DataMember]
			public bool EMU_IsDisabled { get; set; }

			[DataMember]
			public bool EMU_IsSupervisor { get; set; }
		}

		/// <summary>
		/// Groups one employee's templates under a PIN; GetEmployeeUpdatesForController sets
		/// BIO_Pin to the clock number.
		/// </summary>
		[DataContract()]
		public class EmployeeBiometricsDC
		{
			public EmployeeBiometricsDC() { }
			public EmployeeBiometricsDC(int pin)
			{
				BIO_Pin = pin;
			}

			[DataMember]
			public int BIO_Pin { get; set; }

			[DataMember]
			public List<EmployeeBioDC> BIO_Templates { get; set; }
		}

		[DataContract()]
		public class EmployeeBioDC : BaseDC
		{
			public EmployeeBioDC() { }
			public EmployeeBioDC(string emb_template, short emb_finger, string emb_enrolledby, bool isEmergency, string operation) : base(operation)
			{
				EMB_Template = emb_template;
				EMB_Finger = emb_finger;
				EMB_EnrolledBy = emb_enrolledby;
				EMB_IsEmergencyFinger = isEmergency;
			}

			[DataMember]
			public string EMB_Template { get; set; }

			[DataMember]
			public int EMB_Finger { get; set; }

			[DataMember]
			public string EMB_EnrolledBy { get; set; }

			[DataMember]
			public bool EMB_IsEmergencyFinger { get; set; }
		}

		/// <summary>
		/// 
		/// </summary>
		[DataContract()]
		public class EmployeeAuthorizeDC
        {
            public EmployeeAuthorizeDC() { }
            public EmployeeAuthorizeDC(int pin)
            {
                EMA_Pin = pin;
            }

            /// <summary>
            /// Set from the clock number, matching BIO_Pin and EMU_PIN for the same employee.
            /// </summary>
            [DataMember]
            public int EMA_Pin { get; set; }

            [DataMember]
            public List<EmployeeSchedulesDC> EMA_Mappings { get; set; }

        }

		/// <summary>
		/// 
		/// </summary>
		[DataContract()]
		public class EmployeeSchedulesDC : BaseDC
        {
			public EmployeeSchedulesDC() : base() { }
			public EmployeeSchedulesDC(string doorIds, int timezone, string opType) : base(opType)
            {
                EMU_AuthorizeDoorIds = doorIds;
                EMU_AuthorizeTimeZone = timezone;
            }

            /// <summary>
            /// Filled from GetDoorsFromDoorGroup, while EMU_AuthorizeTimeZone holds the integer
            /// parsed from TES_Schedules.
            /// </summary>
            [DataMember]
            public string EMU_AuthorizeDoorIds { get; set; }

            [DataMember]
            public int EMU_AuthorizeTimeZone { get; set; }
        }
        #endregion

        #region Employee Schedules
        /// <summary>
		/// 
		/// </summary>
		[DataContract()]
        public class SchedulesDC : BaseDC
        {
            /// <summary>
            /// Database schedules get 1000 plus their SCH_PAS_id, or else their numeric code; 2000
            /// and 2001 are used by the two door schedules.
            /// </summary>
            [DataMember, Required]
            public int SCH_Id { get; set; }

            [DataMember]
            public char SCH_Open { get; set; }

            [DataMember, Required]
            public TimeSlotsListDC SCH_MonTimeSlots { get; set; }

            [DataMember, Required]
            public TimeSlotsListDC SCH_TuesTimeSlots { get; set; }

            [DataMember, Required]
            public TimeSlotsListDC SCH_WedTimeSlots { get; set; }

            [DataMember, Required]
            public TimeSlotsListDC SCH_ThursTimeSlots { get; set; }

            [DataMember, Required]
            public TimeSlotsListDC SCH_FriTimeSlots { get; set; }

            [DataMember, Required]
            public TimeSlotsListDC SCH_SatTimeSlots { get; set; }

            [DataMember, Required]
            public TimeSlotsListDC SCH_SunTimeSlots { get; set; }

			/// <summary>
			/// Only the two fixed door schedules set one of these flags, one each; database
			/// schedules leave both false.
			/// </summary>
			[DataMember]
			public bool SCH_IsDoorActiveSchedule { get; set; }
			[DataMember]
			public bool SCH_IsDoorNormalOpenSchedule { get; set; }
		}

		/// <summary>
		/// 
		/// </summary>
		[DataContract()]
		public class TimeSlotDC
        {
            public TimeSlotDC() { }
            public TimeSlotDC(TimeSpan start, TimeSpan end)
            {
                StartTime = start;
                EndTime = end;
            }

            [DataMember, Required]
            public TimeSpan StartTime { get; set; }

            [DataMember, Required]
            public TimeSpan EndTime { get; set; }
        }
        
		/// <summary>
		/// 
		/// </summary>
		[DataContract()]
		public class TimeSlotsListDC
        {
            /// <summary>
            /// Backing list, which stays null until the first Add or TimeSlots assignment, so
            /// reading the indexer before then throws.
            /// </summary>
            private List<TimeSlotDC> timeSlots;
            [DataMember]
            public TimeSlotDC this[int index]
            {
                get 
                {
                    return timeSlots[index];
                    }
                set 
                {
                    // Only replaces an existing slot below index 3; writes to any other index are
                    // ignored rather than appended.
                    if (index < 3 && (timeSlots != null && timeSlots.Count > index))
                        timeSlots[index] = value;
                }
            }

            [DataMember]
            public List<TimeSlotDC> TimeSlots
            {
                get
                {
                    return timeSlots;
                }
                set
                { 
                    // A list longer than three is rejected without error and the previous list is
                    // kept; null clears the slots.
                    if(value == null || (value != null && value.Count <= 3))
                        timeSlots = value;
                }
            }

            /// <summary>
            /// Returns false and drops the slot once three are held; callers in this class do not
            /// check the return value.
            /// </summary>
            public bool Add(TimeSlotDC slot)
            {
                if (timeSlots == null)
                    timeSlots = new List<TimeSlotDC>();

                if (timeSlots.Count < 3)
                    timeSlots.Add(slot);
                else
                    return false;

                return true;
            }
        }
        #endregion

        #region Device Control

        /// <summary>
        /// Command sent to a terminal: an action name, a device id, employee fields and ordered
        /// key/value parameters. SetTerminalOptions also stores option JSON in this shape.
        /// </summary>
        [DataContract()]
		public class DeviceControlDC 
		{
			public DeviceControlDC() 
			{

			}

			public DeviceControlDC(string cmd_action, string cmd_deviceid, string cmd_emppin, string cmd_empgroup, List<KeyValuePair<string, string>> cmd_params)
			{
				CMD_Action = cmd_action;
				CMD_DeviceID = cmd_deviceid;
				CMD_EmpPin = cmd_emppin;
				CMD_EmpGroup = cmd_empgroup; 
				CMD_Params = cmd_params; 
			}
			
			[DataMember]
			public string CMD_Action { get; set; }

			[DataMember]
			public string CMD_DeviceID { get; set; }

			[DataMember]
			public string CMD_EmpPin { get; set; }

			[DataMember]
			public string CMD_EmpGroup { get; set; }

			/// <summary>
			/// Newtonsoft serializes each pair as an object with Key and Value properties, and list
			/// order is kept, so permanentOptions appear after the saved options.
			/// </summary>
			[DataMember]
			public List<KeyValuePair<string, string>> CMD_Params { get; set; }
		}

        #endregion

        /// <summary>
        /// Callers put the numbers 1, 2 and 3 in requestTypes, and the same numbers suffix the
        /// result keys in GetEmployeeUpdatesForController.
        /// </summary>
        public enum EmployeeDataType
        {
            Employee = 1,
            Biometrics,
            Schedules
        }
    }
}
