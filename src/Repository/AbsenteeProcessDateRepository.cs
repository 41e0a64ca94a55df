using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Business.SelfService.RSA2;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository.SelfService.Rotas;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository pattern for the Absentee process date.
    /// </summary>
    public sealed class AbsenteeProcessDateRepository : IAbsenteeProcessDateRepository
    {
        /// <summary>
        /// The constructor is private, so instances come only from Instance or from an
        /// implementation assigned through its setter.
        /// </summary>
        private AbsenteeProcessDateRepository()
        {

        }

        /// <summary>
        /// Singleton synchonization root object.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Singleton instance member.
        /// </summary>
        private static volatile IAbsenteeProcessDateRepository instance;

        /// <summary>
        /// Singleton instance accessor/mutator.
        /// </summary>
        public static IAbsenteeProcessDateRepository Instance
        {
            get
            {
                // Double-checked locking. The outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating an
                // instance. The field is volatile so a reader sees the fully built object.
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new AbsenteeProcessDateRepository();

                return instance;
            }
            // Assigning replaces the shared instance for every caller in the process. Assigning
            // null makes the next get build a new default repository.
            set { instance = value; }
        }

        /// <summary>
        /// Processes the date.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="clockNo">The clock no.</param>
        /// <param name="shiftDate">The shift date.</param>
        /// <param name="selection">The selection.</param>
        /// <param name="key">The key.</param>
        /// <param name="period">The period.</param>
        /// <param name="time">The time.</param>
        /// <param name="flag">The flag.</param>
        /// <param name="start">The start.</param>
        /// <param name="finish">The finish.</param>
        /// <param name="notes">The notes.</param>
        /// <param name="bonus">The bonus.</param>
        /// <param name="dayCount">The day count.</param>
        /// <param name="shiftCode">The shift code.</param>
        /// <param name="recordId">The record identifier.</param>
        /// <returns>The message when the booking is refused, otherwise the record identifier.</returns>
        public string ProcessDate(int id, int clockNo, DateTime shiftDate, string selection, string key, char period, double time, char flag, DateTime start, DateTime finish, string notes, decimal bonus, int dayCount, string shiftCode, out int recordId)
        {
            // The out value starts at zero, so every early return and every path that writes
            // nothing reports zero.
            recordId = 0;
            
            // Get the employee record.
            Employees employee = new Employees(clockNo);
            if (employee.HasData())
            {
                // The badge id is trimmed when present. Without a badge the clock number is shown
                // instead, for example "Jo Bloggs (ClockNo=42)".
                string employeeName = string.Format("{0} {1} ({2})", employee.data.EMP_Forename, employee.data.EMP_Surname, employee.data.EMP_Badge_Id == null ? "ClockNo=" + employee.data.EMP_ClockNumber.ToString() : employee.data.EMP_Badge_Id.Trim());

                // Get the process date type.
                ProcessDateType pdt = GetValues(employee, selection, key);

                // Check if the non contracted record is present.
                if (pdt.type != string.Empty && 
                    CheckNonContracted(employee, clockNo, shiftDate, shiftCode))
                {
                    // If it is the alert the user.
                    return LanguageHelper.Get("Cannot book absence on non-contracted shift");
                }

                // Overtime has an empty type but still has to go through the shift check. Plan and
                // Other selections with an empty type skip this whole block.
                if (pdt.type != string.Empty ||
                    selection == "Overtime")
                {
                    // Check the shift set for the employee and date.
                    EmployeeShiftsRepository.Instance.CheckEmployeeShiftSet(clockNo, shiftDate);

                    // The booking depends on the shift code.
                    List<string> shifts = new List<string>();

                    // No shift code is booked for all shifts.
                    if (shiftCode == "")
                    {
                        // With no shift code, every shift of the employee on that date is booked
                        // in turn. If the employee has no shifts, nothing is written and the
                        // method returns "0".
                        shifts.AddRange(EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(
                            clockNo,
                            shiftDate,
                            shiftDate).Select(x => x.data.Shift_Code));
                    }
                    else
                        shifts.Add(shiftCode);

                    // Each shift is checked and written on its own, so one date can gain several
                    // records. A refusal on a later shift returns early, and records already
                    // written for earlier shifts stay in place.
                    foreach (string shift in shifts)
                    {
                        // Check if the add absence record is valid.
                        if (CheckAddType(id, period, clockNo, shiftDate, shift) == true)
                        {
                            // Calculate the absentee minutes.
                            double mins = CalculateMinutes(employee, flag, shift, period, time, start, finish);

                            // Check if the absentee record requires a remaining balance check
                            // Only if it is not negative or if the limit flag.
                            if (pdt.negative == false || pdt.limit == true)
                            {
                                // Check that the time remaining is greater than zero.
                                double remaining = ProcessRemaining(clockNo, shiftDate, period, employee, pdt, mins);

                                // If the remaining is negative, the booking is refused.
                                if (remaining < 0)
                                {
                                    // Record the refused holiday.
                                    if (pdt.type == "H")
                                        Refused_HolidayRepository.Instance.InsertRefusedHoliday(clockNo, shiftDate, pdt.code, 1);

                                    // The placeholders are replaced after the template is
                                    // translated, so the translated text must keep the [1], [2]
                                    // and [3] markers. The date is written as day/month/two-digit
                                    // year.
                                    string message1 = LanguageHelper.Get("Cannot Book [1] for [2] Entitlement Already Reached for [3]").Replace("[1]", pdt.absenceMessage).Replace("[2]", shiftDate.ToString("dd/MM/yy")).Replace("[3]", employeeName);
                                    string message2 = LanguageHelper.Get(message1);
                                    string message3 = LanguageHelper.Get("Systems Management Console ");
                                    // This call blocks until the user dismisses the box, and it
                                    // needs a Windows Forms UI context. The refused holiday has
                                    // already been recorded before the box appears.
                                    MessageBox.Show(message2, message3, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // The returned text is the untranslated-then-substituted
                                    // message, not the doubly translated one that was shown.
                                    return message1;
                                }
                            }

                            // Check if we are booking holidays for contractors and the holiday cover
                            // rule has been broken.
                            if (pdt.type == "H" &&
                                pdt.holICR == 1 &&
                                HolidayRepository.Instance.HolidayCover(employee.data.EMP_CMP_Code, clockNo, shiftDate))
                            {
                                // This is the same refused-holiday record as for exhausted
                                // entitlement. Unlike that path, no message box is shown.
                                Refused_HolidayRepository.Instance.InsertRefusedHoliday(clockNo, shiftDate, pdt.code, 1);

                                // Any non-numeric string returned means refused. Callers can only
                                // tell this apart from success by the string not parsing as a
                                // record id.
                                return LanguageHelper.Get("Holiday not booked for [1]").Replace("[1]", employeeName);
                            }

                            // Add the absentee records.
                            recordId = AbsenteeRecordsRepository.Instance.WriteAbsenteeRecord(id, clockNo, shiftDate, pdt.type, pdt.code, pdt.code2, period, mins, flag, start, finish, notes, pdt.paid, bonus, shift, employee.data.EMP_CC_Code);

                            // Update any flexitime for the dates.
                            if (pdt.type == "H" ||
                                pdt.type == "Sp" ||
                                pdt.type == "Ap")
                                FlexitimeRepository.Instance.UpdateFlexitimeTotalHours(clockNo, shiftDate, shiftDate);

                            // Check if a valid absentee record has been written.
                            if (recordId > 0)
                            {
                                // Holidays are kept out of the annualised hours update. Every
                                // other type is passed with its type and code.
                                if (pdt.type != "H")
                                {
                                    // Update the annualized hours entitlements.
                                    AnnualizedHoursRepository.Instance.UpdateAnnualizedHours(clockNo, employee.data.EMP_CMP_Code, pdt.type, pdt.code);
                                }

                                // Process paid sick halfday.
                                if (pdt.type == "Sp")
                                {
                                    // Update the date with the absence status.
                                    AbsenteeStatusRepository.Instance.SetPaidSickHalfday(
                                        clockNo,
                                        employee.data.EMP_CMP_Code,
                                        shiftDate);
                                }

                                // Update the slot record for the clock number and date.
                                ModShiftSet.Instance.CheckSlotRecordStatus2(clockNo, shiftDate, shift, pdt.absenceStatus, 0, iTimeSettingsHelper.GetiTimeUserName());
                            }
                        }
                    }
                }

                // Check if the plan code has been set.
                if (selection == "Plan")
                {
                    // Read the working plan record.
                    WorkingPlanRecords records = new WorkingPlanRecords(clockNo, shiftDate);
                    // When no plan row exists for the clock number and date, a new one is keyed on
                    // both before saving. This way one row is kept per employee per date.
                    if (records.HasData() == false)
                    {
                        // Create a new record.
                        records = new WorkingPlanRecords();
                        records.data.WPR_Clock_No = clockNo;
                        records.data.WPR_Shift_Date = shiftDate;
                    }
                    // The first five characters of the key are stored as the plan code. A key
                    // shorter than five characters throws.
                    records.data.WPR_WPD_Code = key.Substring(0, 5);
                    records.data.Save();
                }

                // Check if the clear absence record has been set.
                if (selection == "Other" && key == "Clear Absence")
                {
                    // Clear the absence records.
                    AbsenteeRecordsRepository.Instance.ClearAbsenteeRecords(clockNo, shiftDate, shiftCode);
                }

                // Check if the overtime code has been set.
                if (selection == "Overtime")
                {
                    // Keep only the overtime.
                    string code = key;
                    // Only the text before the first space is kept. For example, "OT1 Double time"
                    // is stored as "OT1", and a key with no space is stored whole.
                    if (code.Contains(" ")) code = code.Substring(0, code.IndexOf(" "));

                    // Update the Daily Record.
                    if (String.IsNullOrWhiteSpace(shiftCode))
                        DailyRecordsRepository.Instance.UpdateDailyOGDCodeForClockNoAndShiftDate(clockNo, shiftDate, code);
                    else
                        Shift_RecordsRepository.Instance.UpdateShiftOGSCodeForClockNoShiftDateAndShiftCode(clockNo, shiftDate, shiftCode, code);
                }
            }

            // On success this is the id of the last record written. It is "0" when nothing was
            // written or when the employee was not found.
            return Convert.ToString(recordId);
        }

        /// <summary>
        /// Gets the values in the absentee process date.
        /// </summary>
        /// <param name="employee">The employee business.</param>
        /// <param name="selection">The selection.</param>
        /// <param name="key">The key.</param>
        /// <returns>The process date type.</returns>
        internal ProcessDateType GetValues(Employees employee, string selection, string key)
        {
            // Define the return type.
            ProcessDateType pdt = new ProcessDateType();
            // Defaults describe "no absence type": type stays empty and negative stays true. With
            // these defaults an unmatched selection skips the booking block and never sets the
            // limit.
            pdt.code = 0;
            pdt.code2 = null;
            pdt.gridId = 0;
            pdt.holICR = 0;
            pdt.negative = true;
            pdt.paid = false;
            pdt.showMins = false;
            pdt.limit = false;
            pdt.limitValue = 0;
            pdt.limitCompany = false;
            pdt.bankedHLTCode = 0;
            pdt.bankedEOY = string.Empty;
            pdt.halfPaid = false;
            pdt.fieldType = string.Empty;
            pdt.type = string.Empty;
            pdt.yearType = string.Empty;
            pdt.absenceStatus = string.Empty;
            pdt.absenceMessage = string.Empty;

            // Check for holidays.
            if (selection == "Holiday")
            {
                // Read the holiday record.
                HolidayTypes holidayTypes = new HolidayTypes(key);
                if (holidayTypes.HasData())
                {
                    // Set the return type.
                    pdt.code = holidayTypes.data.HLT_Code;
                    pdt.holICR = holidayTypes.data.HLT_ICR;
                    // A null flag becomes 0 and so counts as not 'Y'. Only an explicit 'Y' turns
                    // the option on.
                    pdt.negative = (holidayTypes.data.HLT_Negative ?? 0) == 'Y';
                    pdt.paid = (holidayTypes.data.HLT_Paid ?? 0) == 'Y';
                    pdt.showMins = (employee.data.EMP_HOL_Flag ?? 0) == 'Y';
                    pdt.fieldType = "HOL";
                    pdt.type = "H";
                    pdt.yearType = "HolidayYear";
                    // A " - NCR" suffix is appended when the type is marked as needing no cover.
                    // The status is passed unchanged to the slot record update.
                    pdt.absenceStatus = "Holiday" + (holidayTypes.data.HLT_NoRSACoverRequired == 1 ? " - NCR" : "");
                    pdt.absenceMessage = "Holiday";
                }
            }

            // Check for paid absences.
            if (selection == "Absent(Paid)" || selection == "Sub Absent(Paid)")
            {
                // Read the absence types.
                if (selection == "Absent(Paid)")
                {
                    // If the key is not found, the code stays 0, but the type and paid values
                    // below are still set. The booking then goes ahead against code 0.
                    AbsencePaid absencePaid = new AbsencePaid(key);
                    if (absencePaid.HasData())
                    {
                        // Set the return type.
                        pdt.code = absencePaid.data.ABP_Code;
                        pdt.gridId = absencePaid.data.ABP_Grid_Id ?? 0;
                        pdt.negative = absencePaid.data.ABP_AllowNegative == 'Y';
                        pdt.showMins = (employee.data.EMP_ABS_Flag ?? 0) == 'Y';
                        pdt.absenceStatus = "Paid Absence" + (absencePaid.data.ABP_NoRSACoverRequired == 1 ? " - NCR" : "");
                    }
                }
                if (selection == "Sub Absent(Paid)")
                {
                    SubAbsencePaid absencePaid = new SubAbsencePaid(key);
                    if (absencePaid.HasData())
                    {
                        // This throws if the sub type has no parent code. The parent's settings
                        // are used, and the sub code is kept separately in code2.
                        int? index = absencePaid.data.SAP_ABP_Code;
                        AbsencePaid absence = new AbsencePaid(index.Value);
                        if (absence.HasData())
                        {
                            // Set the return type.
                            pdt.code = absence.data.ABP_Code;
                            pdt.code2 = absencePaid.data.SAP_Code;
                            pdt.gridId = absence.data.ABP_Grid_Id ?? 0;
                            pdt.negative = (absence.data.ABP_AllowNegative == 'Y');
                            pdt.showMins = (employee.data.EMP_ABS_Flag ?? 0) == 'Y';
                            pdt.absenceStatus = "Paid Absence" + (absence.data.ABP_NoRSACoverRequired == 1 ? " - NCR" : "");
                        }
                    }
                }
                // These values are set whether or not a record was found, because they depend only
                // on the selection.
                pdt.paid = true;
                pdt.fieldType = "ABP";
                pdt.type = "Ap";
                pdt.yearType = "AbsenceYear";
                pdt.absenceMessage = "Absence";
            }

            // Check for unpaid absences.
            if (selection == "Absent(Unpaid)" || selection == "Sub Absent(Unpaid)")
            {
                // Read the absence types.
                if (selection == "Absent(Unpaid)")
                {
                    AbsenceTypes absenceTypes = new AbsenceTypes(key);
                    if (absenceTypes.HasData())
                    {
                        // Set the return type.
                        pdt.code = absenceTypes.data.ABT_Code;
                        pdt.gridId = absenceTypes.data.ABT_Grid_Id ?? 0;
                        pdt.negative = (absenceTypes.data.ABT_AllowNegative == 'Y');
                        pdt.showMins = (employee.data.EMP_ABS_Flag ?? 0) == 'Y';
                        pdt.absenceStatus = "Unpaid Absence" + (absenceTypes.data.ABT_NoRSACoverRequired == 1 ? " - NCR" : "");
                    }
                }
                if (selection == "Sub Absent(Unpaid)")
                {
                    SubAbsenceTypes absenceTypes = new SubAbsenceTypes(key);
                    if (absenceTypes.HasData())
                    {
                        int? index = absenceTypes.data.SAT_ABT_Code;
                        AbsenceTypes absence = new AbsenceTypes(index.Value);
                        if (absence.HasData())
                        {
                            // Set the return type.
                            pdt.code = absence.data.ABT_Code;
                            pdt.code2 = absenceTypes.data.SAT_Code;
                            pdt.gridId = absence.data.ABT_Grid_Id ?? 0;
                            pdt.negative = (absence.data.ABT_AllowNegative == 'Y');
                            pdt.showMins = (employee.data.EMP_ABS_Flag ?? 0) == 'Y';
                            pdt.absenceStatus = "Unpaid Absence" + (absence.data.ABT_NoRSACoverRequired == 1 ? " - NCR" : "");
                        }
                    }
                }
                pdt.paid = false;
                pdt.fieldType = "ABT";
                pdt.type = "A";
                pdt.yearType = "AbsenceYear";
                pdt.absenceMessage = "Absence";
            }

            // Check for paid sickness.
            if (selection == "Sick(Paid)" || selection == "Sub Sick(Paid)")
            {
                // Read the sick paid.
                if (selection == "Sick(Paid)")
                {
                    SickPaid sickPaid = new SickPaid(key);
                    if (sickPaid.HasData())
                    {
                        // Set the return type.
                        pdt.code = sickPaid.data.SKP_Code;
                        pdt.gridId = sickPaid.data.SKP_Grid_Id ?? 0;
                        pdt.negative = (sickPaid.data.SKP_AllowNegative == 'Y');
                        pdt.showMins = (employee.data.EMP_SCK_Flag ?? 0) == 'Y';
                        pdt.absenceStatus = "Paid Sick" + (sickPaid.data.SKP_NoRSACoverRequired == 1 ? " - NCR" : "");
                    }
                }
                if (selection == "Sub Sick(Paid)")
                {
                    SubSickPaid sickPaid = new SubSickPaid(key);
                    if (sickPaid.HasData())
                    {
                        int? index = sickPaid.data.SSP_SKP_Code;
                        SickPaid sick = new SickPaid(index.Value);
                        if (sick.HasData())
                        {
                            // Set the return type.
                            pdt.code = sick.data.SKP_Code;
                            pdt.code2 = sickPaid.data.SSP_Code;
                            pdt.gridId = sick.data.SKP_Grid_Id ?? 0;
                            pdt.negative = (sick.data.SKP_AllowNegative == 'Y');
                            pdt.showMins = (employee.data.EMP_SCK_Flag ?? 0) == 'Y';
                            pdt.absenceStatus = "Paid Sick" + (sick.data.SKP_NoRSACoverRequired == 1 ? " - NCR" : "");
                        }
                    }
                }
                pdt.paid = true;
                pdt.fieldType = "SKP";
                pdt.type = "Sp";
                pdt.yearType = "SickYear";
                pdt.absenceMessage = "Sickness";
            }

            // Check for unpaid sickness.
            if (selection == "Sick (Unpaid)" ||
                selection == "Sick(Unpaid)" ||
                selection == "Sub Sick(Unpaid)")
            {
                // Read the sickness types.
                if (selection == "Sick(Unpaid)" || selection == "Sick (Unpaid)")
                {
                    SickTypes sickTypes = new SickTypes(key);
                    if (sickTypes.HasData())
                    {
                        // Set the return type.
                        pdt.code = sickTypes.data.SKT_Code;
                        pdt.gridId = sickTypes.data.SKT_Grid_Id ?? 0;
                        pdt.negative = (sickTypes.data.SKT_AllowNegative == 'Y');
                        pdt.showMins = (employee.data.EMP_SCK_Flag ?? 0) == 'Y';
                        pdt.absenceStatus = "Unpaid Sick" + (sickTypes.data.SKT_NoRSACoverRequired == 1 ? " - NCR" : "");
                    }
                }
                if (selection == "Sub Sick(Unpaid)")
                {
                    SubSickTypes sickTypes = new SubSickTypes(key);
                    if (sickTypes.HasData())
                    {
                        int? index = sickTypes.data.SST_SKT_Code;
                        SickTypes sick = new SickTypes(index.Value);
                        if (sick.HasData())
                        {
                            // Set the return type.
                            pdt.code = sick.data.SKT_Code;
                            pdt.code2 = sickTypes.data.SST_Code;
                            pdt.gridId = sick.data.SKT_Grid_Id ?? 0;
                            pdt.negative = (sick.data.SKT_AllowNegative == 'Y');
                            pdt.showMins = (employee.data.EMP_SCK_Flag ?? 0) == 'Y';
                            pdt.absenceStatus = "Unpaid Sick" + (sick.data.SKT_NoRSACoverRequired == 1 ? " - NCR" : "");
                        }
                    }
                }
                pdt.paid = false;
                pdt.fieldType = "SKT";
                pdt.type = "S";
                pdt.yearType = "SickYear";
                pdt.absenceMessage = "Sickness";
            }

            // Check if the negative flag is set, if so the limit has to be set.
            if (selection != "Holiday" &&
                pdt.negative == false)
            {
                pdt.limit = true;
                // If the company setting parses as a number, it becomes the limit and limitCompany
                // is set. Otherwise TryParse leaves limitValue at 0 and limitCompany false, so the
                // employee's own entitlement fields are used.
                if (double.TryParse(Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(employee.data.EMP_CMP_Code, ADMINSettingEnabled.SickLimit), out pdt.limitValue) == true)
                    pdt.limitCompany = true;
            }

            // Read the banked holiday set up.
            Admin_Banked_Hours bankedHolidays = new Admin_Banked_Hours(employee.data.EMP_CMP_Code);
            // Without a banked setup, bankedHLTCode stays 0. A holiday type whose code is 0 would
            // then be treated as banked.
            if (bankedHolidays.HasData())
            {
                pdt.bankedHLTCode = bankedHolidays.data.ABH_HLT_Code;
                pdt.bankedEOY = bankedHolidays.data.ABH_EndOfYear;
            }

            // Check if half pay is being applied.
            pdt.halfPaid = Admin_CompanyRepository.Instance.DoesExist(ADMINSettingEnabled.SickHalfPay, employee.data.EMP_CMP_Code);

            return pdt;
        }

        /// <summary>Returns the absentee in minutes.</summary>
        /// <param name="employee">The employee.</param>
        /// <param name="flag">The flag.</param>
        /// <param name="shift">The shift.</param>
        /// <param name="period">The period.</param>
        /// <param name="time">The time.</param>
        /// <param name="start">The start.</param>
        /// <param name="finish">The finish.</param>
        /// <returns>
        /// The minutes.
        /// </returns>
        internal double CalculateMinutes(Employees employee, char flag, string shift, char period, double time, DateTime start, DateTime finish)
        {
            // Any flag other than S, T or D gives zero minutes.
            double mins = 0;

            // Check for all day
            if (flag == 'S')
            {
                // A whole-shift booking takes its length from the shift's working day record. An
                // unknown shift gives zero minutes.
                WorkingDays workingDays = new WorkingDays(shift);
                if (workingDays.HasData())
                {
                    // Check if the shift is a Contracted one, then refer to the WKD_AM,
                    // WKD_PM.
                    if (workingDays.data.WKD_HOL_Contracted == 'Y')
                    {
                        // Return the contracted hours.
                        if (workingDays.data.WKD_Contracted_Hours.HasValue)
                            mins = workingDays.data.WKD_Contracted_Hours.Value.TimeOfDay.TotalMinutes;

                        // Check for half days.
                        if (period == 'M' || period == 'A') mins /= 2;
                    }
                    else
                    {
                        // Check if the employee for the alternatives.
                        if (workingDays.data.WKD_HOL_Contracted == 69)
                        {
                            // Check if a holiday hours are available.
                            if (period == 'M' && employee.data.EMP_HolidayHours_AM.HasValue)
                                mins = employee.data.EMP_HolidayHours_AM.Value.TimeOfDay.TotalMinutes;
                            else if (period == 'A' && employee.data.EMP_HolidayHours_PM.HasValue)
                                mins = employee.data.EMP_HolidayHours_PM.Value.TimeOfDay.TotalMinutes;
                            else if (employee.data.EMP_HolidayHours_Total.HasValue)
                                mins = employee.data.EMP_HolidayHours_Total.Value.TimeOfDay.TotalMinutes;
                        }
                        else
                        {
                            // Check if a holiday hours are available.
                            if (period == 'M' && workingDays.data.WKD_HOL_AM.HasValue)
                                mins = workingDays.data.WKD_HOL_AM.Value.TimeOfDay.TotalMinutes;
                            else if (period == 'A' && workingDays.data.WKD_HOL_PM.HasValue)
                                mins = workingDays.data.WKD_HOL_PM.Value.TimeOfDay.TotalMinutes;
                            else if (workingDays.data.WKD_HOL_Total.HasValue)
                                mins = workingDays.data.WKD_HOL_Total.Value.TimeOfDay.TotalMinutes;
                        }
                    }
                }
            }

            // Check for holidays in hours.
            if (flag == 'T')
                mins = time;

            // For holidays in raw times.
            if (flag == 'D')
                mins = Math.Abs(start.Subtract(finish).TotalMinutes);

            return mins;
        }

        /// <summary>
        /// Checks the non contracted tag.
        /// </summary>
        /// <param name="employee">The employee business.</param>
        /// <param name="clockNo">The clock no.</param>
        /// <param name="shiftDate">The shift date.</param>
        /// <param name="shiftCode">The shift code.</param>
        /// <returns>
        /// 	<c>true</c> if [is non contracted tag set] [the specified clock no]; otherwise, <c>false</c>.
        /// </returns>
        internal bool CheckNonContracted(Employees employee, int clockNo, DateTime shiftDate, string shiftCode)
        {
            // Check the company setting for HSA bookings flag.
            if (Admin_CompanyRepository.Instance.DoesExist(ADMINSettingEnabled.HSABOOKINGS, employee.data.EMP_CMP_Code) == false)
            {
                // Read the shifts for the clock number and date.
                foreach (EmployeeShifts shift in EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(clockNo, shiftDate, shiftDate))
                {
                    // All shifts are assessed, or one slot in particular.
                    if (shiftCode == "" ||
                        shiftCode == shift.data.Shift_Code)
                    {
                        // If the record slot is non contracted, return true.
                        if (shift.data.Contracted_Minutes == 0)
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks a absentee record can be written for the data. A record that clashes
        /// with an existing morning, afternoon or whole day record is refused.
        /// </summary>
        /// <param name="id">The id to exclude.</param>
        /// <param name="period">The period to check.</param>
        /// <param name="clockNo">The clock no.</param>
        /// <param name="shiftDate">The shift date.</param>
        /// <param name="shift">The shift.</param>
        /// <returns>
        /// 	<c>true</c> if the record can be added --- otherwise, <c>false</c>.
        /// </returns>
        internal bool CheckAddType(int id, char period, int clockNo, DateTime shiftDate, string shift)
        {
            // Read the clock no, shift date.
            List<AbsenteeRecords> recordsList = AbsenteeRecordsRepository.Instance.GetListAbsenteeRecordsForClockNoDateRangeAndShift(clockNo, shiftDate, shiftDate, shift);

            // check the period, if 'D' or 'M' or 'A', then the add is not valid.
            bool result = true;
            // The record with the same id is skipped, so an edited record does not clash with
            // itself. Any single clash is enough to refuse the booking.
            foreach (var record in recordsList)
            {
                if (record.data.ABR_Id != id)
                {
                    if (record.data.ABR_Period == 'M')
                    {
                        // If the clashing data type is morning or all day, then don't allow.
                        if (period == 'D' ||
                            period == 'M')
                            result = false;
                    }
                    else
                        if (record.data.ABR_Period == 'A')
                        {
                            // If the clashing data type is afternoon or all day, then don't allow.
                            if (period == 'D' ||
                                period == 'A')
                                result = false;
                        }
                        else
                            switch (period)
                            {
                                case 'D':
                                case 'M':
                                case 'A':
                                    result = false;
                                    break;
                            }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the absentees.
        /// </summary>
        /// <param name="clockNo">Clock number.</param>
        /// <param name="shiftDate">Shift date.</param>
        /// <param name="pdt">PDT.</param>
        /// <param name="date">Date.</param>
        /// <returns>
        /// The absenteeism.
        /// </returns>
        internal List<AbsenteeRecords> GetAbsentees(int clockNo, DateTime shiftDate, ProcessDateType pdt, out DateTime date)
        {
            List<AbsenteeRecords> absentees = new List<AbsenteeRecords>();
            // Get Employees Business Object
            Employees employee = new Employees(clockNo);
            clsYear year = new clsYear();
            year.ShiftDate = shiftDate;
            // This throws if the employee has no join date.
            year.EmployeeJoinDate = (DateTime)employee.data.EMP_Join_Date;
            year.ClockNumber = clockNo;
            if (pdt.type == "H")
            {
                // The banked holiday code is counted over the banked end-of-year period. Other
                // holiday codes use the holiday year, and those records are fetched with grid 0.
                if (pdt.code == pdt.bankedHLTCode)
                    year.Calculate(clockNo, pdt.bankedEOY);
                else
                    year.CalculateEx(clockNo, pdt.yearType);

                absentees = AbsenteeRecordsRepository.Instance.GetListAbsenteeRecordsForClockNoDateRangeCodeType(
                    clockNo,
                    year.YearDateBegin,
                    year.YearDateEnd,
                    pdt.code,
                    "H",
                    0
                    );
            }
            else
            {
                year.CalculateEx(clockNo, pdt.yearType);
                absentees = AbsenteeRecordsRepository.Instance.GetListAbsenteeRecordsForClockNoDateRangeCodeType(
                    clockNo,
                    year.YearDateBegin,
                    year.YearDateEnd,
                    pdt.code,
                    pdt.type,
                    pdt.gridId
                    );
            }

            // The year start seeds the running date. A first record dated exactly on that day
            // therefore does not open a new day group.
            date = year.YearDateBegin;
            return absentees;
        }

        /// <summary>
        /// Process remaining.
        /// </summary>
        /// <param name="clockNo">The clock no.</param>
        /// <param name="shiftDate">The shift date.</param>
        /// <param name="period">The period.</param>
        /// <param name="employee">The employee business.</param>
        /// <param name="pdt">The PDT.</param>
        /// <param name="mins">The mins.</param>
        /// <returns>The remaining balance.</returns>
        internal double ProcessRemaining(int clockNo, DateTime shiftDate, char period, Employees employee, ProcessDateType pdt, double mins)
        {
            double previous = 0;
            double future = 0;
            double minutesFuture = 0;
            double minutesPrevious = 0;
            double booked = 0;
            double shiftsInDay = 0;
            double bookedToday = 0;
            
            // Gets the Absentee list
            List<AbsenteeRecords> absentees = GetAbsentees(clockNo, shiftDate, pdt, out DateTime date);

            // Records are grouped by consecutive shift date. A day's group closes when a record
            // with a different date is seen, so days are assumed to arrive grouped.
            foreach (var record in absentees)
            {
                // Sum the booked time in the future and in the past.
                if (record.data.ABR_Shift_Date > DateTime.Now.Date)
                {
                    // This throws if the chosen time column is null on any record. Past and future
                    // are split by the real current date, not by the booking date.
                    future += (!pdt.paid ? record.data.ABR_Time_Unpaid : record.data.ABR_Time).Value;
                }
                else
                {
                    previous += (!pdt.paid ? record.data.ABR_Time_Unpaid : record.data.ABR_Time).Value;
                }
                if (record.data.ABR_Shift_Date != date)
                {
                    // A closed day counts as one full day when its booked parts cover all the
                    // employee's shifts that day, and as half otherwise. For example, two shifts
                    // with one 'D' record gives 0.5.
                    if (booked > 0)
                    {
                        if (date > DateTime.Now.Date)
                            minutesFuture = minutesFuture + (booked >= shiftsInDay ? 1 : 0.5);
                        else
                            minutesPrevious = minutesPrevious + (booked >= shiftsInDay ? 1 : 0.5);
                    }
                    booked = 0;
                    date = (DateTime)record.data.ABR_Shift_Date;
                    shiftsInDay = EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(clockNo, date, date).Count();
                }

                // A record counts as one unit when it is a whole day, or a 'C' record spanning
                // exactly one day. Every other record counts as half.
                booked = booked + ((record.data.ABR_Period == 'D' || (record.data.ABR_Period == 'C' && record.data.ABR_Days == 1)) ? 1 : 0.5);

                // Include the time for today.
                if (record.data.ABR_Shift_Date == shiftDate)
                {
                    // Records already on the booking date are taken off the used figure. Without
                    // this, the request would be counted on top of them.
                    if (pdt.showMins)
                        previous -= (!pdt.paid ? record.data.ABR_Time_Unpaid : record.data.ABR_Time).Value;
                    else
                        minutesPrevious -= record.data.ABR_Days.Value;

                    bookedToday = bookedToday + ((record.data.ABR_Period == 'D' || (record.data.ABR_Period == 'C' && record.data.ABR_Days == 1)) ? 1 : 0.5);
                }
            }

            // The last day group has no following record to close it, so it is added here.
            if (booked > 0)
            {
                if (date > DateTime.Now.Date)
                    minutesFuture = minutesFuture + (booked >= shiftsInDay ? 1 : 0.5);
                else
                    minutesPrevious = minutesPrevious + (booked >= shiftsInDay ? 1 : 0.5);
            }

            double shiftCount = EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(clockNo, shiftDate, shiftDate).Count();

            double requestCount = 0;
            // Worked example. With nothing booked today, a D or X request on a one-shift day costs
            // 1, and any other request costs 0.5. With two shifts and one unit booked, shiftCount
            // minus bookedToday is 1, so D or X costs 0.5 and anything else costs 0.
            if (bookedToday == 0 || (bookedToday == 1 && (shiftCount - bookedToday) != 1))
            {
                requestCount = ((period == 'D' || period == 'X') && (shiftCount == 1)) ? 1 : 0.5;
            }
            else if ((shiftCount - bookedToday) == 1)
            {
                requestCount = (period == 'D' || period == 'X') ? 0.5 : 0;
            }
            else
            {
                requestCount = 0;
            }
            // The future sums go in as the booked argument and the past sums as the taken
            // argument.
            return CalculateRemaining(employee, pdt, future, previous, minutesFuture, minutesPrevious, mins, requestCount);
        }

        /// <summary>
        /// Calculates the remaining figure.
        /// </summary>
        /// <param name="employee">The employee characteristics.</param>
        /// <param name="pdt">The pdt.</param>
        /// <param name="bookedMins">The booked mins.</param>
        /// <param name="takenMins">The taken mins.</param>
        /// <param name="booked">The booked.</param>
        /// <param name="taken">The taken.</param>
        /// <param name="mins">The mins.</param>
        /// <param name="requestCount">The requested count.</param>
        /// <returns>The remainder.</returns>
        internal double CalculateRemaining(Employees employee, ProcessDateType pdt, double bookedMins, double takenMins, double booked, double taken, double mins, double requestCount)
        {
            // Get the entitlements.
            string detailsLevel = "1";
            double entitled = 0;
            double carried = 0;
            // Level 1 uses the employee's entitlement fields. Level 2 applies when a non-zero
            // limit is set. Level 3, a company limit that parsed as zero, leaves the balance at
            // zero before the request is subtracted.
            if ((pdt.limit == true && pdt.limitValue == 0) ||
                 pdt.type == "H")
            {
                // Get the entitled amount for holidays.
                if (pdt.type == "H")
                {
                    // The holiday entitlement and carried fields are chosen by code. For example,
                    // code 3 reads EMP_HOL_Entitled3, and a missing value counts as 0.
                    entitled = GeneralHelper.GetDynamicProperty(employee.data, $"EMP_HOL_Entitled{pdt.code}") != null
                        ? (double)GeneralHelper.GetDynamicProperty(employee.data, $"EMP_HOL_Entitled{pdt.code}")
                        : 0;
                    carried = GeneralHelper.GetDynamicProperty(employee.data, $"EMP_HOL_Carried{pdt.code}") != null
                        ? (double)GeneralHelper.GetDynamicProperty(employee.data, $"EMP_HOL_Carried{pdt.code}")
                        : 0;
                }

                // Get the entitled amount for absences or sick.
                if (pdt.type == "S" ||
                    pdt.type == "Sp" ||
                    pdt.type == "A" ||
                    pdt.type == "Ap")
                {
                    if (pdt.limitCompany == false)
                    {
                        // The field name is built from the type and grid. For example, ABT with
                        // grid 2 gives EMP_ABT_Entitled2, and grid 0 gives EMP_ABT_Entitled. The
                        // cast throws if the value is null.
                        entitled = (double)GeneralHelper.GetDynamicProperty(employee.data, $"EMP_{pdt.fieldType}_Entitled{(pdt.gridId > 0 ? pdt.gridId.ToString() : "")}");
                        carried = (double)GeneralHelper.GetDynamicProperty(employee.data, $"EMP_{pdt.fieldType}_Carried{(pdt.gridId > 0 ? pdt.gridId.ToString() : "")}");

                        // Check the halfpaid flag.
                        if (pdt.type == "Sp" && pdt.gridId == 0 && pdt.halfPaid == true)
                        {
                            entitled += employee.data.EMP_SKH_Entitled.Value;
                            carried += employee.data.EMP_SKH_Carried.Value;
                        }
                    }
                    else
                        detailsLevel = "3";
                }
            }
            else
                detailsLevel = "2";

            double minsRemaining = 0;
            switch (detailsLevel)
            {
                case "1":
                    if (pdt.showMins == true)
                        minsRemaining = Math.Round((entitled * 60) + (carried * 60) - (bookedMins + takenMins), 2);
                    else
                        minsRemaining = (entitled + carried) - (booked + taken);
                    break;

                case "2":
                    if (pdt.showMins == true)
                        minsRemaining = Math.Round((pdt.limitValue * 60) - (bookedMins + takenMins), 2);
                    else
                        minsRemaining = pdt.limitValue - (booked + taken);
                    break;

                default:
                    break;
            }

            // The request is taken off in minutes or in day units, matching the mode used above. A
            // result below zero refuses the booking.
            minsRemaining -= pdt.showMins == true ? mins : requestCount;

            return minsRemaining;
        }

        /// <summary>
        /// The values of an absentee process date.
        /// </summary>
        internal struct ProcessDateType
        {
            /// <summary>
            /// Fields are filled by GetValues. A type of empty string means no absence type was
            /// matched.
            /// </summary>
            public int code;
            public int? code2;
            public int gridId;
            public int holICR;
            public bool negative;
            public bool paid;
            public bool showMins;
            public bool limit;
            public double limitValue;
            public bool limitCompany;
            public int bankedHLTCode;
            public string bankedEOY;
            public bool halfPaid;
            public string fieldType;
            public string type;
            public string yearType;
            public string absenceStatus;
            public string absenceMessage;
        }
    }
}
