/*
 * Links parts of an overtime-daily entry to the records they were turned into: TOIL entitlement,
 * exceptional records, or absentee records. Each link is saved as an apportionment row that holds
 * a type letter, the linked id and the minutes. Creating apportionments first deletes those
 * already stored for the overtime code, and it undoes the linked records along with them. Each
 * create or delete then calls OvertimeDailyRepository, so the daily totals and the valid and
 * invalid minutes follow the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class OvertimeApportionmentRepository : IOvertimeApportionmentRepository
    {
        private OvertimeApportionmentRepository()
        {

        }

        private static volatile IOvertimeApportionmentRepository instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// The lazy singleton uses double-checked locking; the setter swaps the instance seen by
        /// all later callers.
        /// </summary>
        public static IOvertimeApportionmentRepository Instance
        {
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new OvertimeApportionmentRepository();
                return instance;
            }
            set => instance = value;
        }

        public OvertimeApportionment FromClockNumberForShiftDate(int ClockNo, DateTime shiftdate)
        {
            return (OvertimeApportionment)(object)ExtensionMethods.Wrap(welrobex.Common.Data.DataLayer.GetDataLayer.GetUsingStoredProcedure<OvertimeApportionmentDTO>("welrobex_ss_ApportionedOverTime_get",
           new DataParameter("@clockNumber", ClockNo),
           new DataParameter("@shiftDate", shiftdate)));
        }

        public List<OvertimeApportionment> GetListAllOvertimeApportionmentForClockNumberShiftDate(int clocknumber, DateTime shiftdate)
        {
            // The shift date is passed as a yyyyMMdd string, so a date carrying a time still
            // matches on its day alone.
            var param = new System.Collections.Generic.List<DataParameter>()
            {
                new DataParameter("OTA_Clock_No", clocknumber),
                new DataParameter("OTA_Shift_Date", shiftdate.ToString("yyyyMMdd"))
            }.ToArray();

            var whereclause = "WHERE OTA_Clock_No = @OTA_Clock_No AND @OTA_Shift_Date=OTA_Shift_Date ";

            return (List<OvertimeApportionment>)(object)ExtensionMethods.Wrap(welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<OvertimeApportionmentDTO>(null, null, whereclause, null, param));
        }

        public List<OvertimeApportionment> GetListAllOvertimeApportionmentForCode(int otdCode)
        {
            var param = new System.Collections.Generic.List<DataParameter>()
            {
                new DataParameter("otdCode",otdCode),
            }.ToArray();

            var whereclause = "WHERE OTA_OTD_Code = @otdCode ORDER BY OTA_Shift_Date ASC";

            return (List<OvertimeApportionment>)(object)ExtensionMethods.Wrap(welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<OvertimeApportionmentDTO>(null, null, whereclause, null, param));
        }

        /// <summary>
        /// Rows are picked by otdCode alone, and clockNo is used only for the TOIL reversal. Each
        /// row first removes the record it points to, by type letter: 'A' absentee, 'E'
        /// exceptional, or 'T' TOIL entitlement. Then the row itself is deleted, and its minutes
        /// are handed back to the overtime-daily entry before the valid and invalid minutes are
        /// worked out again.
        /// </summary>
        public void DeleteApportionmentForCodeAndClockNo(int otdCode, int clockNo)
        {
            foreach (var omra in GetListAllOvertimeApportionmentForCode(otdCode))
            {
                //remove existing entries (the entry with the AbsenteeRecord)
                if (omra.data.OTA_Type == 'A')
                {
                    //delete the record
                    new AbsenteeRecords(omra.data.OTA_Type_Id).DeleteRecord();
                }

                if (omra.data.OTA_Type == 'E')
                {
                    new EXCEPTIONALRECORDS(omra.data.OTA_Type_Id).DeleteRecord();
                }
                if (omra.data.OTA_Type == 'T')
                {
                    EmployeesRepository.Instance.DeleteToil(clockNo, omra.data.OTA_TOIL_GridId, omra.data.OTA_TOIL_Type, omra.data.OTA_Time);
                }

                //remove the OTA record
                omra.DeleteRecord();
                OvertimeDailyRepository.Instance.UpdateOTForOvertimeApportion(otdCode, omra.data.OTA_Time);
                OvertimeDailyRepository.Instance.UpdateOvertimeDailyValidAndInvalidMin(otdCode);
            }

        }

        /// <summary>
        /// Returns "Success" only when the last entry in the list produced a nonzero reference, and
        /// null otherwise, including for an empty list. If a later entry fails, the rollback
        /// deletes every apportionment saved so far for otdCode, earlier ones from this call
        /// included, but the loop then carries on with the entries after it. For example, entries
        /// [ok, fail] end with nothing kept and null returned.
        /// </summary>
        public string CreateOvertimeApportionment(int otdCode, int clockNo, DateTime shiftDate, List<oaRecord> list)
        {
            var refernceCode = 0;//id of new record - could be several config_id's for different edit forms and thus return codes etc.

            DeleteApportionmentForCodeAndClockNo(otdCode, clockNo);

            foreach (var re in list)
            {
                char type = 'A';//default to absence
                // Resetting the reference for each entry stops an earlier entry's id from linking
                // an entry that matches no branch, or whose branch failed.
                refernceCode = 0;
                if (re.type == "TOIL")
                {
                    type = 'T';
                    Employees emp = new Employees(clockNo);
                    // With no employee data, the reference stays 0, so the entry is skipped
                    // without any warning.
                    if (emp.HasData())
                    {
                        // The gridId string is appended to the property name, for example toilType
                        // "X" with gridId "2" gives EMP_X_Entitled2.
                        var prop = "EMP_" + re.toilType + "_Entitled" + re.gridId.ToString();
                        // The minutes are added as hours: 90 minutes adds 1.5.
                        GeneralHelper.SetDynamicProperty(emp.data, prop, GeneralHelper.GetDynamicProperty(emp.data, prop) + (re.minutes / 60f));
                        emp.data.Save();
                        // For TOIL the reference is the caller's code rather than the id of a new
                        // record, so a code of 0 rolls back after the entitlement has already been
                        // saved.
                        refernceCode = re.code;

                        if (refernceCode == 0)
                        {
                            DeleteApportionmentForCodeAndClockNo(otdCode, clockNo);
                            System.Windows.Forms.MessageBox.Show(LanguageHelper.Get("Apportionment was unsuccessful"), LanguageHelper.Get("Systems Management Console "), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }

                    }
                }
                if (re.type == "EI")
                {
                    type = 'E';
                    var item = new EXCEPTIONALITEMSTYPES(re.code);
                    if (item.HasData())
                    {

                        iTimeBusinessLayer.Business.EXCEPTIONALRECORDS e = new EXCEPTIONALRECORDS();
                        e.data.EXR_Clock_No = clockNo;
                        e.data.EXR_EXI_Code = re.code;
                        // The money and the lock flag come from the exceptional item type's
                        // defaults, and the minutes come from the entry.
                        e.data.EXR_Money = item.data.EXI_MoneyDefault;
                        e.data.EXR_Mins = re.minutes;
                        e.data.EXR_Count = 0;
                        e.data.EXR_Date = shiftDate;
                        e.data.EXR_Include_In_Total = false;
                        e.data.EXR_Is_Locked = item.data.EXI_Locked == 'Y';
                        e.data.Save();

                        // EXR_ID is read after Save, so it is expected to hold the id of the newly
                        // saved row; 0 counts as failure.
                        refernceCode = e.data.EXR_ID;

                        if (refernceCode == 0)
                        {
                            DeleteApportionmentForCodeAndClockNo(otdCode, clockNo);
                            System.Windows.Forms.MessageBox.Show(LanguageHelper.Get("Apportionment was unsuccessful"), LanguageHelper.Get("Systems Management Console "), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }

                    }
                }

                if (re.type == "PH" || re.type == "PS" || re.type == "US" || re.type == "PA" || re.type == "UA")
                {
                    string option = "";
                    if (re.type == "PH") option = "Holiday";
                    if (re.type == "PS") option = "Sick(Paid)";
                    if (re.type == "US") option = "Sick(Unpaid)";
                    if (re.type == "PA") option = "Absent(Paid)";
                    if (re.type == "UA") option = "Absent(Unpaid)";

                    // ProcessDate writes the new absentee record id into refernceCode through the
                    // out argument, and 0 there triggers the rollback below.
                    AbsenteeProcessDateRepository.Instance.ProcessDate(0, clockNo, shiftDate, option, re.description, 'C', Convert.ToDouble(re.minutes), 'T', DateTime.Now, DateTime.Now, "", 0M, 1, "", out refernceCode);
                    if (refernceCode == 0)
                    {
                        DeleteApportionmentForCodeAndClockNo(otdCode, clockNo);
                        System.Windows.Forms.MessageBox.Show(LanguageHelper.Get("Apportionment was unsuccessful"), LanguageHelper.Get("Systems Management Console "), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }

                }

               
                if (refernceCode != 0)
                {

                    OvertimeApportionment oa = new OvertimeApportionment();

                    oa.data.OTA_OTD_Code = otdCode;
                    oa.data.OTA_Clock_No = clockNo;
                    oa.data.OTA_Shift_Date = shiftDate;
                    oa.data.OTA_Type = type;
                    oa.data.OTA_Type_Id = refernceCode;
                    oa.data.OTA_Time = re.minutes;
                    oa.data.OTA_TOIL_Type = re.toilType;


                    // An empty gridId is stored as 0, and any other value must be numeric or
                    // int.Parse throws partway through the loop.
                    oa.data.OTA_TOIL_GridId = re.gridId=="" ? 0 : int.Parse(re.gridId);


                    oa.data.Save();
                    // The entry's minutes are moved onto the overtime-daily entry before its valid
                    // and invalid minutes are counted again, the reverse of the deletion path.
                    OvertimeDailyRepository.Instance.UpdateOvertimeDaily(otdCode, re.minutes);
                    OvertimeDailyRepository.Instance.UpdateOvertimeDailyValidAndInvalidMin(otdCode);
                }

            }
            if (refernceCode > 0)
            {
                return "Success";
            }
            return null;
        }

        /// <summary>
        /// One requested split of the overtime. The type is "TOIL", "EI", "PH", "PS", "US", "PA" or
        /// "UA", and any other value creates nothing. The code is the exceptional item type for
        /// "EI" and the stored reference for "TOIL".
        /// </summary>
        public struct oaRecord
        {
            public string type;
            public string toilType;
            public int code;
            public string description;
            public int minutes;

            public string gridId;
        }
    }
}
