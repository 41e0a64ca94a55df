/*
 * Reads and writes working-day records through a shared data layer and works out contracted
 * minutes for an employee over a date range. The lookups build SQL condition strings with named
 * parameters and turn the returned data-transfer rows into WorkingDays objects with Wrap.
 * Duplicating a working day also copies its break rows and company links by reading the originals
 * with other repositories. The two contracted-time methods walk each of the employee's rotas day
 * by day. They map each date to a slot number in the rota's repeating cycle and add up the
 * contracted hours of the shift rows for that slot.
 */
#region Workings

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using System.Data;
using System.Linq;

#endregion Workings

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Lazily created process-wide repository, reached only through Instance because the
    /// constructor is private.
    /// </summary>
    public sealed class WorkingDaysRepository : IWorkingDaysRepository
    {

        #region Fields

        /// <summary>
        /// Volatile, so a thread never sees a half-built object through the unlocked first null
        /// check in the getter.
        /// </summary>
        private static volatile IWorkingDaysRepository instance;
        private static object syncRoot = new Object();

        #endregion Fields

        #region Constructors

        private WorkingDaysRepository()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Double-checked locking: the outer check skips the lock once an instance exists, and the
        /// inner check stops two threads that both passed the outer check from each creating one.
        /// </summary>
        public static IWorkingDaysRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new WorkingDaysRepository();
                    }
                }

                return instance;
            }
            // Lets callers put in another IWorkingDaysRepository, for example a test double. It
            // assigns without the lock, and setting null makes the next get build a fresh
            // instance.
            set
            {
                instance = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns one working day for the code. The ORDER BY only matters if the code matches more
        /// than one row.
        /// </summary>
        public WorkingDays GetWorkingDayByCode(string WKD_Code)
        {
            string extraParams = "WHERE WKD_Code = @WKD_Code ORDER BY WKD_Name ASC";

            return DataLayer.GetDataLayer.GetObject<WorkingDaysDTO>(customSQLString: extraParams, parameters: new DataParameter("WKD_Code", WKD_Code)).Wrap();
        }

        /// <summary>
        /// Matches only when the working day is linked to the company through the inner join. Both
        /// codes are trimmed, so neither may be null.
        /// </summary>
        public WorkingDays GetFromCodeWithinCompany(string companyCode, string wkdCode)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("compCode", companyCode.Trim()),
                new DataParameter("wkdCode", wkdCode.Trim())
            };

            List<JoinParameters> joinparams = new List<JoinParameters>()
            {
                new JoinParameters("Working Days", "WKD_Code", "Working Day Companies", "WDC_WKD_Code", JoinParameters.JoinType.InnerJoin),
            };

            string extraParams = "WHERE [Working Day Companies].WDC_CMP_Code = @compCode "
                + "AND [Working Day Companies].WDC_WKD_Code = @wkdCode";

            return DataLayer.GetDataLayer.GetObjectJoin<WorkingDaysDTO>(customSQLString: extraParams, joinTables: joinparams, parameters: parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Existence is decided by whether loading a WorkingDays by this code finds data.
        /// </summary>
        public bool CheckWorkingDaysCodeExists(string code)
        {
            return new WorkingDays(code).HasData();
        }

        /// <summary>
        /// Counts other records with the same name, leaving out the record with the given code, so
        /// a record keeping its own name is not reported as a clash.
        /// </summary>
        public bool CheckWorkingDaysNameExists(string code, string name)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("code", code),
                new DataParameter("name", name)
            };

            string extraParams = "WHERE WKD_Code <> @code AND WKD_Name = @name";

            var workingdays = DataLayer.GetDataLayer.GetCount<WorkingDaysDTO>(customSQLString: extraParams, parameters: parameters.ToArray());
            if (workingdays != 0)
                return true;
            return false;
        }

        /// <summary>
        /// Validates the new code and name, re-saves the loaded working day under the new code and
        /// name, then copies its breaks and company links onto the new code. Returns the code that
        /// was saved.
        /// </summary>
        public string DuplicateWorkingDaysWithChildren(string code, string newCode, string newName)
        {
            // Checks run in this order: empty code, empty name, code already used, then name used
            // by a record other than newCode.
            if (newCode == "" || newCode == null)
                LanguageHelper.RaiseException("Field is mandatory");
            else if (newName == "" || newName == null)
                LanguageHelper.RaiseException("Field is mandatory");
            else if (CheckWorkingDaysCodeExists(newCode))
                LanguageHelper.RaiseException("Value already exists");
            else if (CheckWorkingDaysNameExists(newCode, newName))
                LanguageHelper.RaiseException("Value already exists");
            // Loaded by the source code; only code and name are changed before saving, so every
            // other field comes from the source record.
            var existingWorkingDay = new WorkingDays(code);
            existingWorkingDay.data.WKD_Code = newCode;
            existingWorkingDay.data.WKD_Name = newName;
            existingWorkingDay.data.Save();


            // Children are read by the source code, which stays unchanged throughout. Each one
            // gets key 0 and the new parent code before being saved.
            foreach (var item in BreaksRepository.Instance.GetListBreaksForWorkingDayCode(code))
            {
                item.data.BRK_Code = 0;
                item.data.BRK_WKD_Code = existingWorkingDay.data.WKD_Code;
                item.SaveRecord();
            }

            // Company links are handled the same way: Id set to 0, parent code switched, then
            // saved.
            foreach (var item in WorkingDayCompaniesRepository.Instance.GetListWorkingDayCompaniesForWorkingDayCode(code))
            {
                item.data.WDC_Id = 0;
                item.data.WDC_WKD_Code = existingWorkingDay.data.WKD_Code;
                item.data.Save();
            }

            return existingWorkingDay.data.WKD_Code;
        }

        /// <summary>
        /// Every working day, ordered by code.
        /// </summary>
        public List<WorkingDays> GetListAllWorkingDays()
        {
            string extraParams = "ORDER BY WKD_Code ASC";

            return DataLayer.GetDataLayer.GetObjectList<WorkingDaysDTO>(customSQLString: extraParams).Wrap();
        }

        /// <summary>
        /// Despite the parameter name, the value is compared with WKD_Code.
        /// </summary>
        public WorkingDays GetWorkingDaysForShift(string ShiftCode)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("@ShiftCode", ShiftCode),
            };

            string extraParams = "WHERE WKD_Code = @ShiftCode";

            return DataLayer.GetDataLayer.GetObject<WorkingDaysDTO>(customSQLString: extraParams, parameters: parameters.ToArray()).Wrap();
        }

        public WorkingDays GetWorkingDaysForDaily(string ShiftCode)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("@ShiftCode", ShiftCode),
            };

            // Like GetWorkingDaysForShift, but only matches a working day whose WKD_OVG_Code is
            // empty or NULL.
            string extraParams = "WHERE WKD_Code = @ShiftCode " + "AND(WKD_OVG_Code = '' OR WKD_OVG_Code IS NULL) ";

            return DataLayer.GetDataLayer.GetObject<WorkingDaysDTO>(customSQLString: extraParams, parameters: parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// The first statement counts the company rows reached through the two link tables. The
        /// second returns working days whose contracted hours cast to 00:00:00 and whose number of
        /// company links equals that count. For example, with a count of 5, a zero-hour working day
        /// linked to 5 companies is returned and one linked to 4 is not.
        /// </summary>
        public List<WorkingDays> GetListAllWorkingDaysNonContracted()
        {
            //WORKING Days
            string SqlString = "declare @CMPCountLive int = -1; " +
                        "SELECT @CMPCountLive = COUNT(CMP_Code) FROM [Companies] CMP " +
                        "INNER JOIN [Link_CMP2CGR] L1 ON L1.LC2CGR_CMP_Code = CMP.CMP_Code " +
                        "INNER JOIN [Link_ORG2CGR] L2 ON L2.LO2C_CGR_ID = L1.LC2CGR_CGR_ID; " +
                        "SELECT wkd.WKD_Code, wkd.WKD_Name FROM [Working Days]  as  wkd " +
                        "cross apply (SELECT CMPCountLink = COUNT(*) FROM [Working Day Companies] WHERE WDC_WKD_Code = wkd.WKD_Code " +
                        ") as x WHERE CAST(WKD_Contracted_Hours AS time) = '00:00:00' and x.CMPCountLink = @CMPCountLive";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<WorkingDaysDTO>(selectSQL: SqlString).Wrap();
        }

        /// <summary>
        /// Returns minutes of contracted time for the employee's rota over DateFrom..DateTo
        /// inclusive. Only the hour part of each contracted time is used, so 07:30 adds 420.
        /// </summary>
        public double GetWorkingDayContractedTime(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            DateTime currentDate = new DateTime();
            DateTime From = DateFrom;
            DateTime To = DateTo;
            DateTime FlexDate = DateTime.MinValue;
            double total = 0;
            double diff = 0;
            int days = 0;
            double diffResult = 0;
            int k = 0;

            Employees emp = new Employees((int)ClockNumber);
            string rotaCode;
            rotaCode = emp.data.EMP_ROT_Code;
            foreach (var rota in RotasRepository.Instance.GetListAllRotasbyEmpRotaCode(rotaCode))
            {
                // When a rota has no date, FlexDate keeps its earlier value, which is MinValue for
                // the first rota.
                if (rota.data.ROT_Date.HasValue)
                    FlexDate = (DateTime)rota.data.ROT_Date;
                days = (int)(rota.data.ROT_Days);
                // The start is clamped to the rota's start date. From is reset for each rota.
                From = DateFrom;
                // Counting starts at the later of DateFrom and the rota start. A rota that starts
                // after DateTo fails the next check and adds nothing.
                if (FlexDate > DateFrom)
                    From = FlexDate;

                if (From <= To && From >= FlexDate)
                {
                    diff = (From - FlexDate).TotalDays;

                    if (days > 0)
                    {
                        // Slot numbers run from 1 to days. For example, with the rota starting 10
                        // days before From and a 7-day cycle, diff = 10 and the slot is 10 % 7 + 1
                        // = 4.
                        diffResult = (diff % (days)) + 1;
                    }
                    else
                    {
                        diffResult = 0;
                    }
                    List<WorkingDayShiftRotaContracted> WorkinDays = WorkingDayShiftRotaContractedRepository.Instance.GetWorkingDayShiftRotaContractedForFLexi(rota.data.ROT_Code);
                    // Rows for the starting slot, used only on the first date. Later dates filter
                    // WorkinDays by the current slot inside the loop.
                    var returnWorkinDay = WorkinDays.Where(x => x.data.WDS_WRD_No == diffResult).ToList();
                    currentDate = From;
                    bool first = false;
                    // Only the first date uses the computed slot. After that the slot goes up by
                    // one each day, wrapping back to the start of the cycle.
                    for (currentDate = From; currentDate <= To; currentDate = currentDate.AddDays(1))
                    {
                        if (!first)
                        {
                            if (returnWorkinDay.Count() > 0)
                            {
                                foreach (var item in returnWorkinDay)
                                {
                                    // Each matching row adds its contracted hour times 60, so
                                    // 08:00 adds 480.
                                    if (item.data.WKD_Contracted_Hours.HasValue)
                                        total = total + DateTime.Parse(item.data.WKD_Contracted_Hours.ToString()).Hour * 60;
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in WorkinDays)
                            {
                                if (item.data.WDS_WRD_No == diffResult && item.data.WKD_Contracted_Hours.HasValue)
                                    total = total + (DateTime.Parse(item.data.WKD_Contracted_Hours.ToString()).Hour * 60);
                            }
                        }
                        first = true;
                        // Moves to the next slot: 4 becomes 5, and 7 becomes 7 % 7 + 1 = 1, so the
                        // cycle wraps. With days of 0 or less the slot stays 0.
                        diffResult = days > 0 ? (diffResult % days) + 1 : 0;
                        k += 1;
                    }

                }
            }
            return total;
        }

        /// <summary>
        /// Filters on the company column of the right-joined link table, so only working days
        /// linked to that company come back.
        /// </summary>
        public List<WorkingDays> GetListAllWorkingDaysForCompany(string companyCode)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("cmpCode", companyCode.Trim())
            };

            List<JoinParameters> joinparams = new List<JoinParameters>()
            {
                new JoinParameters("Working Days", "WKD_Code", "Working Day Companies", "WDC_WKD_Code", JoinParameters.JoinType.RightJoin)
            };

            string extraParams = "WHERE [Working Day Companies].WDC_CMP_Code = @cmpCode";

            return DataLayer.GetDataLayer.GetObjectListJoin<WorkingDaysDTO>(customSQLString: extraParams, joinTables: joinparams, parameters: parameters.ToArray()).Wrap();
        }


        /// <summary>
        /// Like GetWorkingDayContractedTime, but the rotas come from the clock number, the slot is
        /// worked out again from the date each day, and hours and minutes are both counted, so
        /// 07:30 adds 450.
        /// </summary>
        public double GetWorkingDayContractedTimeforFlexiTimeCalc(int ClockNumber, DateTime DateFrom, DateTime DateTo)
        {
            DateTime currentDate = new DateTime();
            DateTime From = DateFrom;
            DateTime To = DateTo;
            DateTime ROTDateFrom = DateTime.MinValue;
            double total = 0;
            double ROTDiffDays = 0;
            int ROTNumberOfDays = 0;
            double dailyRecordDiff = 0;

            //Get Employee Rota        
            foreach (var rota in RotasRepository.Instance.GetRotasListForClockNo(Convert.ToInt32(ClockNumber)))
            {
                if (rota.data.ROT_Date.HasValue)
                    ROTDateFrom = Convert.ToDateTime((DateTime)rota.data.ROT_Date);
                // ROT_Days is read with .Value, so every rota returned must have a day count.
                ROTNumberOfDays = rota.data.ROT_Days.Value;
                From = DateFrom;
                if (ROTDateFrom > DateFrom)
                    From = ROTDateFrom;

                if (From <= To && From >= ROTDateFrom)
                {
                    List<WorkingDayShiftRotaContracted> workingDaysForshift = WorkingDayShiftRotaContractedRepository.Instance.GetWorkingDayShiftRotaContractedForFLexi(rota.data.ROT_Code);

                    currentDate = From;
                    for (currentDate = From; currentDate <= To; currentDate = currentDate.AddDays(1))
                    {
                        // Days from the rota start to the current date. For example, 9 days into a
                        // 7-day cycle gives slot 9 % 7 + 1 = 3.
                        ROTDiffDays = (currentDate - ROTDateFrom).TotalDays;

                        if (ROTNumberOfDays > 0)
                        {
                            dailyRecordDiff = (ROTDiffDays % (Convert.ToInt64(ROTNumberOfDays))) + 1;
                        }
                        else
                        {
                            dailyRecordDiff = 0;
                        }
                        for (int j = 0; j < workingDaysForshift.Count; j++)
                        {
                            if (Convert.ToInt64(workingDaysForshift[j].data.WDS_WRD_No) == dailyRecordDiff)
                            {
                                // Every shift row whose slot matches adds hours * 60 + minutes, so
                                // several rows on the same slot are all counted.
                                if (workingDaysForshift[j].data.WKD_Contracted_Hours.HasValue)
                                    total = total + DateTime.Parse(workingDaysForshift[j].data.WKD_Contracted_Hours.ToString()).Hour * 60 + DateTime.Parse(workingDaysForshift[j].data.WKD_Contracted_Hours.ToString()).Minute;
                            }
                        }
                    }
                }
            }
            return total;
        }

        public string GetContractedHoursByShift(string Shiftcode)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("WKD_Code", Shiftcode)
            };

            // The stored procedure result is not read; the method always returns an empty string.
            DataLayer.GetDataLayer.GetUsingStoredProcedure<WorkingDaysDTO>("isys_get_contracted_hours_by_shift", parameters.ToArray());
            return "";
        }

        /// <summary>
        /// Finds the working day attached to the employee's daily record for that shift date.
        /// </summary>
        public WorkingDays GetWorkingDaysForWeeklyOT(DateTime ShiftDate, int ClockNumber)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("@ShiftDate", ShiftDate),
                new DataParameter("@ClockNumber", ClockNumber),
            };
            string join = "SELECT wrd.* FROM [Daily Records] JOIN [Working Days] wrd ON [Daily Records].DYR_WKD_Code = wrd.WKD_Code " +
                        " WHERE DYR_Shift_Date = @ShiftDate AND DYR_Clock_No = @ClockNumber";

            List<WorkingDays> days = DataLayer.GetDataLayer.GetObjectListFromSQL<WorkingDaysDTO>(selectSQL: join, parameters: parameters.ToArray()).Wrap();
            // Only the first match is returned. With no daily record, the result is null, not an
            // empty object.
            if (days.Count > 0)
                return (WorkingDays)days[0];
            else
                return null;
        }
        #endregion Methods
    }
}
