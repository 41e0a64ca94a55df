/*
 * Works out whether a holiday booking for one employee on one shift date would push their group's
 * holiday count past its limit, and tells the user or asks them through message boxes.
 * HolidayCover finds the employee's shift and cover group, then GetHolidayGroup compares the
 * holidays already booked in that group with the limit for that weekday. GetHolidayDataMS supplies
 * the booked holidays at company, department or sub-department level. GetCoverDayOfWeek chooses
 * which weekday column holds the limit. The class is a lazily created singleton reached through
 * Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Helper;
using welrobex.Common;
using System.Windows.Forms;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton HolidayRepository class to provide the abstract data access for a Holiday. 
    /// The functionallity in this class, will allow you to get the list of Holidays, or find a specific Holiday based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class HolidayRepository : IHolidayRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IHolidayRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private HolidayRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IHolidayRepository Instance
        {
            // Double-checked locking: the outer check skips the lock once the instance exists, and
            // the inner check stops two threads that both saw null from each creating an instance.
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new HolidayRepository();
                    }
                }

                return instance;
            }

            // The setter lets callers swap in any IHolidayRepository; setting null makes the next
            // get create a fresh HolidayRepository.
            set => instance = value;
        }
        #endregion

        #region ICR Functions
        /// <summary>
        /// Returns true when the booking should be cancelled. It returns false when there is no
        /// cover group, when GetHolidayGroup finds no data, when the count is under the limit, or
        /// when the user chooses to override.
        /// </summary>
        public bool HolidayCover(string company, int clockNo, DateTime shiftDate)
        {
            bool cancel = false;

            string shift = welrobex_itime_GetEmployeeShiftRepository.Instance.GetShift(clockNo, shiftDate);

            GroupCover groupCover = GroupCoverRepository.Instance.CheckGroupId(clockNo, shiftDate, shift);

            // A group id of zero or less counts as no group, so no limit is applied.
            if (groupCover.HasData() && groupCover.data.GPC_Id > 0)
            {
                int allowedLevel = 0;
                int currentBooked = 0;
                bool allow = false;

                if (GetHolidayGroup(company, shiftDate, groupCover.data.GPC_Id, groupCover.data.GPC_Level, groupCover.data.GPC_Level_Code, out allowedLevel, out currentBooked, out allow) == true)
                {
                    // Equal counts as full because this booking adds one more. For example, with
                    // an allowed level of 3 and 3 booked, the message reports that the booking
                    // would make it 4.
                    if (currentBooked >= allowedLevel)
                    {
                        // Check User key for exceed 
                        User_KVP iCR_HOL = User_KVPRepository.Instance.GetByUserNameAndType("ICR-HOL");

                        // The override question is asked only when the user's ICR-HOL key has code
                        // "Y" and the group allows requests. In every other case the booking is
                        // refused with an OK message.
                        if (iCR_HOL.HasData() && iCR_HOL.data.UKV_Code == "Y" && allow)
                        {
                            // Ask if user wants to override
                            if (MessageBox.Show(LanguageHelper.Get("Holiday for [1] would exceed the allowed threshold. The allowed level is [2]. This booking would make it [3]. Would you like to override this and book the holiday anyway").Replace("[1]", shiftDate.ToShortDateString()).Replace("[2]", allowedLevel.ToString()).Replace("[3]", (currentBooked + 1).ToString()), LanguageHelper.Get("Holiday Cover"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering Yes leaves cancel false, so the booking goes ahead
                                // above the limit.
                                cancel = true;
                            }
                        }
                        else
                        {
                            // Cancel booking
                            MessageBox.Show(LanguageHelper.Get("Holiday for [1] cannot be booked. The allowed level is [2]. This booking would make it [3]").Replace("[1]", shiftDate.ToShortDateString()).Replace("[2]", allowedLevel.ToString()).Replace("[3]", (currentBooked + 1).ToString()), LanguageHelper.Get("Holiday Cover"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            cancel = true;
                        }
                    }
                }
            }

            return cancel;
        }

        /// <summary>
        /// Returns true only when the cover query yields a row. The out values are then the weekday
        /// limit (cover), the count of holidays already booked (booked) and whether the group
        /// allows requests. Otherwise they stay 0, 0 and false.
        /// </summary>
        public bool GetHolidayGroup(string company, DateTime shiftDate, int groupId, string level, string code, out int cover, out int booked, out bool allow)
        {
            // level, part of the criteria will always be CMP, DEP, SDP
            cover = 0;
            booked = 0;
            allow = false;

            bool isolutions = false;
            string sql = "";

            // sql to get absentees
            List<EmployeesShiftAbsentee> dataList = GetHolidayDataMS(shiftDate, level, code);

            // With no absentee rows for the level, no cover query runs and false is returned, so
            // HolidayCover applies no limit.
            if (dataList != null && dataList.Count > 0)
            {
                string sqlTable = "CREATE TABLE #{MatTableName} (ClockNo          INTEGER, WKD_Code        VARCHAR(12) )\n";

                // The temp table creation, the inserts, the SELECT and the DROP are built as one
                // batch and sent as one command, so #TEMPHOL exists for the whole query. NOCOUNT
                // suppresses row-count messages from the inserts.
                sql = "SET NOCOUNT ON \n" + sqlTable.Replace("{MatTableName}", "TEMPHOL");

                foreach (EmployeesShiftAbsentee iTimeData in dataList)
                {
                    // A holiday is counted only if it has a work-day code, days and a holiday
                    // code, and its holiday type has HLT_ICR equal to 1.
                    if (!string.IsNullOrWhiteSpace(iTimeData.data.SHR_WKD_Code)
                        && iTimeData.data.ABR_Days.HasValue
                        && iTimeData.data.ABR_Code.HasValue)
                    {
                        HolidayTypes ht = new HolidayTypes(iTimeData.data.ABR_Code.Value);

                        if (ht.HasData() && ht.data.HLT_ICR == 1)
                        {
                            // Single quotes in the work-day code are doubled so the string literal
                            // stays intact.
                            sql += "INSERT INTO #TEMPHOL VALUES (" + iTimeData.data.EMP_ClockNumber.ToString() +
                                   ",'" + iTimeData.data.SHR_WKD_Code.Replace("'", "''") + "')";
                        }
                    }
                }

                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("@code", code));
                parameters.Add(new DataParameter("@shiftDate", shiftDate.Date));
                parameters.Add(new DataParameter("@groupId", groupId));

                // This is the employee column the count is matched against. Any level other than
                // SDP or DEP uses the company code.
                string empColumn = "EMP_CMP_Code";
                if (level.Trim() == "SDP")
                {
                    empColumn = "EMP_SUB_DEP_Code";
                }
                else if (level.Trim() == "DEP")
                {
                    empColumn = "EMP_DEP_Code";
                }

                // Picks the limit column for the shift's weekday. For example, if
                // GetCoverDayOfWeek returns 3, the column is GPC_Day3.
                string weekday = "GPC_Day" + GetCoverDayOfWeek(company, shiftDate).ToString();

                // For each working-days row of the group, OUTER APPLY counts the temp-table
                // employees whose work-day code matches and who belong to @code. ISNULL turns a
                // missing count into 0, and the counts are summed per group. Only groups of type 2
                // whose date range contains the shift date are included.
                sql += "SELECT GPC_Id, SUM(Group_Cover_Totals.EMP_Total) AS EMP_COUNT," + weekday + " AS DAY_FIELD, GPC_AllowRequest " +
                            "\n FROM (SELECT GPC_Id, ISNULL(EMP.Total, 0) AS EMP_Total ," + weekday + ", GPC_AllowRequest " +
                            "\n FROM [Group Cover] " +
                            "\nINNER JOIN [Group Cover Working Days] ON GPC_Id = GCW_GPC_Id " +
                            "\nOUTER APPLY (SELECT COUNT(ClockNo) AS Total " +
                            "\nFROM #TEMPHOL " +
                            "\nINNER JOIN Employees EMP ON EMP_ClockNumber = ClockNo " +
                            "\nWHERE WKD_Code = GCW_Code " +
                            "\nAND " + empColumn + "=@code) AS EMP " +
                            "\nWHERE GPC_Level_Code = @code" +
                            "\nAND GPC_Type = 2 AND GPC_DateFrom <= @shiftDate AND GPC_DateTo >= @shiftDate AND GPC_Id =" + groupId.ToString() + ") AS Group_Cover_Totals " +
                            "\nGROUP BY GPC_Id," + weekday + ", GPC_AllowRequest " +
                            "\n";

                sql += "DROP TABLE #TEMPHOL \n";
                sql += "SET NOCOUNT OFF";

                List<GroupCoverEmployees> groupCoverData = (List<GroupCoverEmployees>)DataLayer.GetDataLayer.GetObjectListFromSQL<GroupCoverEmployeesDTO>(null, sql, null, parameters.ToArray()).Wrap();

                // Only the first returned row is read.
                if (groupCoverData != null && groupCoverData.Count > 0)
                {
                    cover = groupCoverData[0].data.DAY_FIELD;
                    booked = groupCoverData[0].data.EMP_COUNT;
                    // GPC_AllowRequest is compared with the character '1', not a number.
                    allow = groupCoverData[0].data.GPC_AllowRequest == '1';

                    isolutions = true;
                }
            }

            return isolutions;
        }

        /// <summary>
        /// Lists employees who have a holiday absentee record of type 'H' on the shift date that
        /// matches their shift's work-day code. Because the WHERE clause requires ABR_Code,
        /// employees with no such record are dropped despite the LEFT JOIN.
        /// </summary>
        public List<EmployeesShiftAbsentee> GetHolidayDataMS(DateTime shiftDate, string level, string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("@shiftDate", shiftDate.Date));
            parameters.Add(new DataParameter("@code", code));

            string sql = "SELECT DISTINCT EMP_ClockNumber, SHR_WKD_Code, SHR_Shift_Date, ABR_Code, ABR_Days " +
                         "FROM Employees ";
            sql += "LEFT JOIN [Shift_Records] ON Employees.EMP_ClockNumber = [Shift_Records].SHR_Clock_No AND [Shift_Records].SHR_Shift_Date = @shiftDate ";
            sql += "LEFT JOIN [Absentee Records] ON Employees.EMP_ClockNumber = ABR_Clock_No AND ABR_Shift_Date = @shiftDate AND ABR_WKD_Code = SHR_WKD_Code AND Rtrim(ABR_Type) = 'H' ";
            sql += "LEFT JOIN Companies ON Employees.EMP_CMP_Code = Companies.CMP_Code ";
            sql += "LEFT JOIN Departments ON Employees.EMP_DEP_Code = Departments.DEP_Code ";
            sql += "LEFT JOIN [Sub Departments] ON Employees.EMP_SUB_DEP_Code = [Sub Departments].SDP_Code ";
            sql += "LEFT JOIN Activities ON Employees.EMP_ACT_Code = Activities.ACT_Code ";
            sql += "LEFT JOIN [Cost Centres] ON Employees.EMP_CC_Code = [Cost Centres].CC_Code ";
            // Employees whose left date is one day before the server's current time or later are
            // still included.
            sql += "WHERE ABR_Code IS NOT NULL AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";

            // Users without AllEmployees get a filter from the EmployeesRepository SQL builders
            // for the code instead of a plain equality. A level that is not CMP, DEP or SDP adds
            // no level filter at all.
            Users user = new Users(iTimeSettingsHelper.GetiTimeUserName());
            if (level.Trim() == "CMP")
            {
                sql += user.AllEmployees ? "AND EMP_CMP_Code = @code" : "AND " + EmployeesRepository.Instance.GetCompanyEmployeeListSQL(code);
            }

            if (level.Trim() == "DEP")
            {
                sql += user.AllEmployees ? "AND EMP_DEP_Code = @code" : "AND " + EmployeesRepository.Instance.GetDepartmentEmployeeListSQL(code);
            }

            if (level.Trim() == "SDP")
            {
                sql += user.AllEmployees ? "AND EMP_SUB_DEP_Code = @code" : "AND " + EmployeesRepository.Instance.GetSubDepartmentEmployeeListSQL(code);
            }

            return (List<EmployeesShiftAbsentee>)DataLayer.GetDataLayer.GetObjectListFromSQL<EmployeesShiftAbsenteeDTO>(null, sql, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Returns the shift date's weekday number, counted from the company's own start of week
        /// when that setting is found.
        /// </summary>
        public int GetCoverDayOfWeek(string company, DateTime shiftDate)
        {
            // get start day (mon, sun etc.)
            // assume Monday
            Admin_Company admin = Admin_CompanyRepository.Instance.StartOfWeekFromCompanyCode(company);

            if (admin.HasData())
            {
                return admin.Weekday(shiftDate);
            }

            // Admin may be null here, so a new Admin_Company is used to count the weekday from
            // Monday.
            return (admin ?? new Admin_Company()).WeekdayMonday(shiftDate);
        }
        #endregion
    }
}
