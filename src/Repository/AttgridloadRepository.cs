/*
 * Reads attendance-grid data from SQL Server: attendance rows for a date range, absence totals for
 * one clock number and shift date, half-pay sick status, exception and overtime counts, and a
 * per-day grid of employees with their absence records and requests. Each query is either a stored
 * procedure with named parameters or SQL text assembled from fixed fragments plus a scope filter.
 * getSQLInsert and getData build that filter from company, department or sub-department codes and
 * the current user's AllEmployees flag. DTO result lists are converted to business objects with
 * Wrap. isHalfPaySick stores the last matching status row in instance fields, and HalfPaySickType
 * reads them right after calling it, on the one instance shared through Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for the attendance grid; callers reach it through Instance rather than
    /// constructing it.
    /// </summary>
    public class AttgridloadRepository : IAttgridloadRepository
    {
        /// <summary>
        /// Private so that the only instances come from Instance or from whatever is assigned to
        /// its setter.
        /// </summary>
        private AttgridloadRepository()
        {
        }
        /// <summary>
        /// Creates the repository lazily with double-checked locking: the outer null test skips the
        /// lock once an instance exists, and the inner test stops two threads that both passed the
        /// outer test from each creating one. The setter replaces the shared instance outright, for
        /// example with another IAttgridloadRepository, and later reads return that replacement.
        /// </summary>
        public static IAttgridloadRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new AttgridloadRepository();
                        }
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        /// <summary>
        /// Volatile so a thread doing the unlocked outer check reads the reference published inside
        /// the lock.
        /// </summary>
        private static volatile IAttgridloadRepository instance;
        private static object syncRoot = new Object();
        /// <summary>
        /// Status figures copied by isHalfPaySick from the last Absentee Status row it read and
        /// compared by HalfPaySickType; they hold their old values until the next call finds a row.
        /// </summary>
        double m_ASTTime;
        double m_ABRTime;
        decimal m_ASTDays = 0;
        decimal m_ABRDays = 0;
        /// <summary>
        /// Passes the date parts of both bounds (time of day dropped by .Date) and the filter and
        /// sort arguments to the stored procedure, then wraps the returned DTOs; all selection and
        /// ordering happens in the procedure.
        /// </summary>
        public List<Business.Attgridload> GetEmployeeAttendenceDetails(DateTime startDate, DateTime finishDate, int WD_WP,
                string cCmp, string cDep, string cSDep, string cCos, int AllEmployees,
                string Username, string cboSortField)
        {
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("StartDate", startDate.Date, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("FinishDate", finishDate.Date, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("WD_WP", WD_WP, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("cCmp", cCmp, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("cDep", cDep, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("cSDep", cSDep, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("cCos", cCos, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("AllEmployees", AllEmployees, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("Username", Username, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("cboSortField", cboSortField, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<Data.AttgridloadDTO>(
                "itime_GetEmployee_AttandenceScreen",
                dataParams.ToArray()
            ).Wrap();
        }

        /// <summary>
        /// Totals one employee's absences of one type on one date. intRequest picks the source: 0
        /// reads Absentee Records only, any positive value other than 2 reads Absentee Request
        /// only, and 2 takes the UNION of both. intGridorCode picks the filter: negative means
        /// every code of the type; for holiday type "h" it must equal ABR_Code; for the other types
        /// 0 means codes whose grid id is NULL and a positive value means that grid id. The outputs
        /// are minutes, days (0, 0.5 or 1), the number of code changes and a period letter. It
        /// returns true when days or minutes end up above zero.
        /// </summary>
        public bool GetAbsenceTotal(long clockNo, DateTime ShiftDate, string strAbrType, int intRequest, ref double dblTotalMins, ref double dblTotalDays, ref long lngTotalCodes, ref string chrAbrPeriod, int intGridorCode, int intShiftCount = -1)
        {
            string strSelect = "";
            string strAbsTable = "";
            string strAbsField = "";
            string strAbsField2 = "";
            string strAbsGridTest;
            double halfDays=0.0, totalDays=0.0;
            long tempCode=0;
            bool result = false;
            // The ref outputs are reset first, so a date with no rows reports zeros, an empty
            // period and false.
            dblTotalDays = 0;
            dblTotalMins = 0;
            chrAbrPeriod = "";
            lngTotalCodes = 0;
            // Any negative value, the default included, means the shift count has not been
            // supplied, so it is looked up as the number of shifts the employee has on that date.
            // The count is the threshold for a full day below.
            if (intShiftCount < 0)
            {
                intShiftCount = EmployeeShiftsRepository.Instance.ForClockNumberBetweenDates(Convert.ToInt32(clockNo), ShiftDate, ShiftDate).Count;
            }
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("clockNo ", clockNo, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("ShiftDate ", ShiftDate, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("strAbrType ", strAbrType, DataParameter.ParamDirection.Input));
            // ToLower lets "H" or "h" take the holiday branch, which filters records on ABR_Code
            // itself and needs no lookup-table join.
            if (intGridorCode >= 0 && strAbrType.ToLower() == "h")
            {
                if (intRequest == 0 || intRequest ==2)
                {
                    dataParams.Add(new DataParameter("intGridorCode ", intGridorCode, DataParameter.ParamDirection.Input));
                    strSelect = "(SELECT A_TYPE = 'ABR', ABR_Time as A_Time, ABR_Time_Unpaid As A_Time_Unpaid, ABR_Period As A_Period, ABR_Days As A_Days, ABR_Code As A_Code FROM [Absentee Records] WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date = @ShiftDate AND ABR_Type = @strAbrType AND ABR_Code = @intGridorCode)";
                }
                if (intRequest == 2) strSelect = strSelect + " UNION ";
                // The request part filters by clock number, date and type only; intGridorCode
                // narrows only the records part.
                if (intRequest > 0) strSelect = strSelect + "(SELECT A_TYPE = 'ABQ', ABQ_Time as A_Time, ABQ_Time_Unpaid As A_Time_Unpaid, ABQ_Period As A_Period, ABQ_Days As A_Days, ABQ_Code As A_Code FROM [Absentee Request] WHERE ABQ_Clock_No = @clockNo AND ABQ_Shift_Date = @ShiftDate AND ABQ_Type = @strAbrType )";
            }
            else if (intGridorCode >= 0)
            {
                strAbsTable = "";
                strAbsField = "";
                strAbsField2 = "";
                // Maps the absence type to its lookup table, code column and grid-id column for
                // the join below; the four cases are "ap", "a", "sp" and "s", compared in lower
                // case.
                switch (strAbrType.ToLower())
                {
                    case "ap":
                        strAbsTable = "[Absence Paid]";
                        strAbsField = "ABP_Code";
                        strAbsField2 = "ABP_Grid_Id";
                        break;
                    case "a":
                        strAbsTable = "[Absence Types]";
                        strAbsField = "ABT_Code";
                        strAbsField2 = "ABT_Grid_Id";
                        break;
                    case "sp":
                        strAbsTable = "[Sick Paid]";
                        strAbsField = "SKP_Code";
                        strAbsField2 = "SKP_Grid_Id";
                        break;
                    case "s":
                        strAbsTable = "[Sick Types]";
                        strAbsField = "SKT_Code";
                        strAbsField2 = "SKT_Grid_Id";
                        break;
                }
                // Zero selects codes with no grid id, so @intGridorCode is added only in the else
                // branch where the SQL refers to it.
                if (intGridorCode == 0)
                {
                    strAbsGridTest = strAbsField2 + " IS NULL ";
                }
                else
                {
                    dataParams.Add(new DataParameter("intGridorCode ", intGridorCode, DataParameter.ParamDirection.Input));
                    strAbsGridTest = strAbsField2 + " =  @intGridorCode ";
                
                }

                if (intRequest == 0 || intRequest == 2)
                {
                    // The LEFT OUTER JOIN pulls each record's lookup row so that the grid-id test
                    // applies to the record's code.
                    strSelect = "(SELECT A_TYPE = 'ABR', ABR_Time as A_Time, ABR_Time_Unpaid As A_Time_Unpaid, ABR_Period As A_Period, ABR_Days As A_Days, ABR_Code As A_Code FROM [Absentee Records] LEFT OUTER JOIN " + strAbsTable + " ON [Absentee Records].ABR_Code = " + strAbsTable + "." + strAbsField + " WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date = @ShiftDate AND ABR_Type = @strAbrType AND " + strAbsGridTest + " ) ";
                }
                if (intRequest == 2) strSelect = strSelect + " UNION ";
                if (intRequest > 0) strSelect = strSelect + "(SELECT A_TYPE = 'ABQ', ABQ_Time as A_Time, ABQ_Time_Unpaid As A_Time_Unpaid, ABQ_Period As A_Period, ABQ_Days As A_Days, ABQ_Code As A_Code FROM [Absentee Request] WHERE ABQ_Clock_No = @clockNo AND ABQ_Shift_Date = @ShiftDate AND ABQ_Type = @strAbrType )";
            }
            else
            {
                // Negative intGridorCode: every record or request of this type on the date,
                // whatever its code or grid.
                if (intRequest == 0 || intRequest == 2)
                {
                    strSelect = "(SELECT A_TYPE = 'ABR', ABR_Time as A_Time, ABR_Time_Unpaid As A_Time_Unpaid, ABR_Period As A_Period, ABR_Days As A_Days, ABR_Code As A_Code FROM [Absentee Records] WHERE ABR_Clock_No = @clockNo AND ABR_Shift_Date = @ShiftDate AND ABR_Type = @strAbrType )";
                }
                if (intRequest == 2) strSelect = strSelect + " UNION ";
                if (intRequest > 0) strSelect = strSelect + "(SELECT A_TYPE = 'ABQ', ABQ_Time as A_Time, ABQ_Time_Unpaid As A_Time_Unpaid, ABQ_Period As A_Period, ABQ_Days As A_Days, ABQ_Code As A_Code FROM [Absentee Request] WHERE ABQ_Clock_No = @clockNo AND ABQ_Shift_Date = @ShiftDate AND ABQ_Type = @strAbrType )";
            }

            // Runs the assembled text with the parameters collected above and wraps each row.
            List<Business.AttgridGetAbsenceTotal> attgridGetAbsenceTotal = DataLayer.GetDataLayer.GetObjectListFromSQL<Data.AttgridGetAbsenceTotalDTO>(
                 null,
                 strSelect,
                null, dataParams.ToArray()
             ).Wrap();

            if (attgridGetAbsenceTotal.Count > 0)
            {
                foreach (var itemabsenceTotal in attgridGetAbsenceTotal)
                {
                    // These type tests are exact and case-sensitive, unlike the ToLower tests
                    // above. "H" adds both paid and unpaid minutes, "Ap" and "Sp" add paid A_Time
                    // only, and "A" and "S" add unpaid A_Time_Unpaid only. Example: an "H" row
                    // with A_Time 240 and A_Time_Unpaid 30 adds 270.
                    if (strAbrType == "H" || strAbrType == "Ap" || strAbrType == "Sp")
                    {
                        dblTotalMins = dblTotalMins + itemabsenceTotal.data.A_Time;
                    }
                    if (strAbrType == "H" || strAbrType == "A" || strAbrType == "S")
                    {
                        dblTotalMins = dblTotalMins + itemabsenceTotal.data.A_Time_Unpaid;
                    }

                    // Each row adds half-day units: period 'D' adds 1, period 'C' with A_Days
                    // equal to 1 adds 1, and any other row adds 0.5. Example: one 'D' row and one
                    // 'A' row give 1.5.
                    if (itemabsenceTotal.data.A_Period == 'D')
                    {
                        halfDays += 1;
                    }
                    else if (itemabsenceTotal.data.A_Period == 'C' && itemabsenceTotal.data.A_Days == 1)
                    {
                        halfDays += 1;
                    }
                    else
                    {
                        halfDays += 0.5;
                    }
                    // Counts changes of code between consecutive rows, starting from 0. Codes A,
                    // A, B count 2, and A, B, A count 3 because a code counts again after a
                    // change. A first row whose code is 0 is not counted.
                    if (tempCode != itemabsenceTotal.data.A_Code)
                    {
                        lngTotalCodes += 1;
                        tempCode = itemabsenceTotal.data.A_Code;
                    }
                    // Ends as the one period letter every row shares, or "X" once any two rows
                    // differ.
                    if (chrAbrPeriod == "")
                    {
                        chrAbrPeriod = itemabsenceTotal.data.A_Period.ToString();
                    }
                    else if (chrAbrPeriod != itemabsenceTotal.data.A_Period.ToString())
                    {
                        chrAbrPeriod = "X";
                    }

                }
            }
            if (halfDays > 0)
            {

                // Whole day when the half-day units reach the shift count, otherwise half a day.
                // Example: one 'D' row gives halfDays 1, which is a full day with 1 shift but 0.5
                // with 2 shifts. A shift count of 0 makes any absence a full day.
                if (halfDays >= intShiftCount)
                {
                    dblTotalDays = 1;
                }
                else if (halfDays > 0)
                {
                    dblTotalDays = 0.5; 
                }
            }

            if (dblTotalDays > 0 || dblTotalMins > 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// True when the employee has any Absentee Status row on the date with positive AST_Days or
        /// AST_Time. Copies the status days and time and the matching absence-record figures into
        /// the m_ fields. When several rows match, the last row read wins.
        /// </summary>
        public bool isHalfPaySick(long clockNo, DateTime ShiftDate)
        {
            bool result = false;
            string strAbrType = "";
            string strSelect = "";
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("clockNo ", clockNo, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("ShiftDate ", ShiftDate, DataParameter.ParamDirection.Input));

            strSelect = "SELECT * FROM [Absentee Status] WHERE AST_Shift_date = @ShiftDate AND AST_Clock_No = @clockNo AND (AST_Days > 0 OR AST_Time > 0)";
            List<Business.AttgridisHalfPaySick> attgridisHalfPaySick = DataLayer.GetDataLayer.GetObjectListFromSQL<Data.AttgridisHalfPaySickDTO>(
                null,
                strSelect,
                null, dataParams.ToArray()
             ).Wrap();
            if (attgridisHalfPaySick.Count > 0)
            {
                foreach (var item in attgridisHalfPaySick)
                {
                    m_ASTTime = item.data.AST_Time;
                    m_ASTDays = item.data.AST_Days;
                    m_ABRTime = item.data.AST_ABR_Time;
                    m_ABRDays = item.data.AST_ABR_Days;
                }
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns 0 when isHalfPaySick finds no status row, and otherwise compares status figures
        /// with the absence-record figures isHalfPaySick stored. Days are checked first and time
        /// only when status days are zero: equal gives 1, different gives 2. Example: AST_Days 1
        /// and AST_ABR_Days 0.5 give 2. A row with zero days and zero time could not have matched,
        /// so 0 is returned only when there is no row.
        /// </summary>
        public int HalfPaySickType(long clockNo, DateTime ShiftDate)
        {
            int halfPaySickType = 0;
            if (isHalfPaySick(clockNo, ShiftDate))
            {
                if (m_ASTDays > 0)
                {
                    if (m_ASTDays == m_ABRDays)
                    {
                        halfPaySickType = 1;
                    }
                    else
                    {
                        halfPaySickType = 2;
                    }
                }
                else if (m_ASTTime > 0)
                {
                    if (m_ASTTime == m_ABRTime)
                    {
                        halfPaySickType = 1;
                    }
                    else
                    {
                        halfPaySickType = 2;
                    }
                }
            }
            return halfPaySickType;
        }

        /// <summary>
        /// Hands the clock number and the date part of the shift date to the stored procedure and
        /// wraps its rows.
        /// </summary>
        public List<Business.AttgridRSAUnschedShifts> GetRSAUnscheduledShifts(int ClockNo, DateTime ShiftDate)
        {
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("ClockNo", ClockNo, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("ShiftDate", ShiftDate.Date, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<Data.AttgridRSAUnschedShiftsDTO>(
                "welrobex_itime_RSA2_GetUnscheduledShifts",
                dataParams.ToArray()
            ).Wrap();
        }

        /// <summary>
        /// Asks for a single day by passing the same date as both DateFrom and DateTo, scoped by
        /// company, department and sub-department codes.
        /// </summary>
        public List<Business.ICR_GetAggregates> ICR_GetAggregates(DateTime ShiftDate,string p_CMP,string p_DEP,string p_SDP)
        {
            List<DataParameter> dataParams = new List<DataParameter>();

            dataParams.Add(new DataParameter("DateFrom", ShiftDate.Date, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("DateTo", ShiftDate.Date, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("CMP_Code", p_CMP, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("DEP_Code", p_DEP, DataParameter.ParamDirection.Input));
            dataParams.Add(new DataParameter("SDP_Code", p_SDP, DataParameter.ParamDirection.Input));

            return DataLayer.GetDataLayer.GetListUsingStoredProcedure<Data.ICR_GetAggregatesDTO>(
                "welrobex_itime_Get_ICR_Aggregates",
                dataParams.ToArray()
            ).Wrap();
        }

        /// <summary>
        /// Runs the caller's SQL text as given with an empty parameter array and returns nothing,
        /// so results and affected-row counts are not seen.
        /// </summary>
        public void ExecuteSQL(string sql)
        {
            DataParameter[] dataParams = new DataParameter[0];
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, dataParams);
        }

        /// <summary>
        /// Runs a query the caller has already assembled, with no parameters, and maps each row to
        /// Group_Cover_Totals.
        /// </summary>
        public List<Business.Group_Cover_Totals> Group_totals(string sqlx)
        {
       
            List<Business.Group_Cover_Totals> result = DataLayer.GetDataLayer.GetObjectListFromSQL<
              Data.Group_Cover_TotalsDTO>(
              null,
              sqlx,
              null
            ).Wrap();
            return result;

        }

        /// <summary>
        /// Counts Exceptions rows on p_Date for employees in the scope built by getSQLInsert.
        /// p_mode 0 counts only EXC_EXT_Code '1053' and any other p_mode counts every other code.
        /// p_type false counts rows whose EXC_Raise is 'Y', and true counts those whose EXC_Raise
        /// is not 'Y'.
        /// </summary>
        public int getCountAnomalies(int p_mode, DateTime p_Date, string p_CMP, string p_DEP, string p_SDP, bool p_type = false)
        {
            string strSql; string str_data; string str_type;
            int result = 0;
            if (p_type == true)
            {
                str_type = " <> 'Y'";
            }
            else
            {
                str_type = " = 'Y'";
            }
            str_data = getSQLInsert(p_CMP, p_DEP, p_SDP);
            // The date is sent as a parameter and cast to datetime in SQL; the scope fragment
            // begins with " AND " and is appended straight after the EXC_Raise test.
            strSql = "SELECT COUNT(EXC_EXT_Code) AS Count FROM Exceptions INNER JOIN Employees ON EMP_ClockNumber = EXC_Clock_No WHERE EXC_Date = CAST(@date AS datetime)" +
                                                        "   AND EXC_Raise " + str_type + " " + str_data;
            if (p_mode == 0)
            {
                strSql += " AND EXC_EXT_Code = '1053'";
            }
            else
            {
                strSql += " AND EXC_EXT_Code <> '1053'";
            }

            // COUNT returns a single row, so the loop just takes its value; 0 is returned if no
            // row comes back.
            foreach (var item in DataLayer.GetDataLayer.GetObjectListFromSQL<Data.CountDTO>(
               null,
               strSql,
               null,
               new DataParameter("date", p_Date)
            ).Wrap())
            {
                result = item.data.Count;
            }
            return result;

        }

        /// <summary>
        /// Counts Overtime Daily rows on p_Date for employees in the getSQLInsert scope. p_type
        /// false counts rows where either authorisation flag is 'Y', and true counts rows where
        /// neither is 'Y'.
        /// </summary>
        public int getCountOT(  DateTime p_Date, string p_CMP, string p_DEP, string p_SDP, bool p_type = false)
        {
            string strSql; string str_data;
            int result = 0;
            
            str_data = getSQLInsert(p_CMP, p_DEP, p_SDP);
            if (p_type == true)
            {
                str_data += " AND (OTD_Authorised <> 'Y' AND OTD_Authorised1 <> 'Y')";
            }
            else
            {
                str_data += " AND (OTD_Authorised = 'Y' OR OTD_Authorised1 = 'Y')";
            }

            strSql = "SELECT COUNT(OTD_Code) as Count FROM [Overtime Daily] INNER JOIN Employees ON EMP_ClockNumber = OTD_Clock_No WHERE OTD_Shift_Date = CAST(@date AS datetime) " + str_data;

            foreach (var item in DataLayer.GetDataLayer.GetObjectListFromSQL<Data.CountDTO>(
               null,
               strSql,
               null,
               new DataParameter("date", p_Date)
            ).Wrap())
            {
                result = item.data.Count;
            }
            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value sits inside a quoted SQL literal as one string,
        /// e.g. O'Neil becomes O''Neil. Null is returned as null, and concatenating null yields an
        /// empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the employee-scope fragment, starting with " AND ", that the count queries append
        /// to their WHERE clause. The narrowest non-blank code wins: sub-department, then
        /// department, and company otherwise. p_SDP and p_DEP must not be null because Trim is
        /// called on them. Users with AllEmployees compare the employee's code column directly.
        /// Others get the employee-list SQL that EmployeesRepository builds for that code. Every
        /// branch also keeps only employees with no leave date or a leave date no earlier than one
        /// day before the server's current time.
        /// </summary>
        public string getSQLInsert(string p_CMP, string p_DEP, string p_SDP)
        {
            string strWhere = "";
            // Reads the current iTime user's AllEmployees flag on every call, so a change to the
            // user's settings applies to the next query.
            bool AllEmployees = UsersRepository.Instance.GetUserDetails(iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName()).AllEmployees;

            if (p_SDP.Trim().Length > 0)
            {
                if (!AllEmployees)
                {
                    strWhere = " AND " + EmployeesRepository.Instance.GetSubDepartmentEmployeeListSQL(p_SDP) + " AND " +
                        " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                }
                else
                {
                    strWhere = " AND EMP_SUB_DEP_Code = '" + EscapeSqlValue(p_SDP) + "' AND " +
                        " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                }
        
            }
            else if (p_DEP.Trim().Length > 0)
            {
                if (!AllEmployees)
                {
                    strWhere = " AND " + EmployeesRepository.Instance.GetDepartmentEmployeeListSQL(p_DEP) + " AND " +
                        " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                }
                else
                {
                    strWhere = " AND EMP_DEP_Code = '" + EscapeSqlValue(p_DEP) + "' AND " +
                        " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                }
              
            }
            else
            {
                if (!AllEmployees)
                {
                    strWhere = " AND " + EmployeesRepository.Instance.GetCompanyEmployeeListSQL(p_CMP) + " AND " +
                        " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                }
                else
                {
                    strWhere = " AND EMP_CMP_Code = '" + EscapeSqlValue(p_CMP) + "' AND " +
                        " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                }
            }

            return strWhere;
        }
        /// <summary>
        /// Builds one grid row per employee for ShiftDate, joining the employee's daily record,
        /// holiday, absence and sick records and requests of each type, rota, organisation names,
        /// and the rota day's work code and contracted hours. p_type "CMP", "DEP" or "SDP" picks
        /// which code p_Code is matched against, in the same way as getSQLInsert. Any other p_type
        /// adds no filter, so every employee is returned, leavers included.
        /// </summary>
        public List<Business.AttgridgetData> getData(long p_mode, DateTime ShiftDate,string p_type, string p_Code)
        {
            string strSql ;
            bool AllEmployees = UsersRepository.Instance.GetUserDetails(iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName()).AllEmployees;

            // The rota-day subqueries pick WRD_No as days since ROT_Date modulo ROT_Days plus 1,
            // and 0 for dates before ROT_Date. Example: 9 days after ROT_Date on a 7-day rota
            // gives 9 % 7 + 1 = 3.
            strSql = "SELECT DISTINCT EMP_ClockNumber, EMP_Forename, EMP_Surname, DYR_WKD_Code, DYR_Shift_Date, DYR_Start_Time, DYR_Clocked_Late, EMP_ROT_Code, DYR_Start_Date, ROT_Name, CMP_Name, DEP_Name, SDP_Name, CC_Name, ACT_Name, H.ABR_Code As Holiday, H.ABR_Days As HolidayDays, H.ABR_Period AS HolidayPeriod, A.ABR_Code As Absence, A.ABR_Code2 As SubAbsence, A.ABR_Days As AbsenceDays, A.ABR_Period AS AbsencePeriod, Ap.ABR_Code As AbsencePaid, Ap.ABR_Code2 As SubAbsencePaid, Ap.ABR_Days As AbsencePaidDays, Ap.ABR_Period AS AbsencePaidPeriod, S.ABR_Code As Sick, S.ABR_Code2 As SubSick, S.ABR_Days As SickDays, S.ABR_Period AS SickPeriod, Sp.ABR_Code As SickPaid, Sp.ABR_Code2 As SubSickPaid, Sp.ABR_Days As SickPaidDays, Sp.ABR_Period AS SickPaidPeriod, rH.ABQ_Code As reqHoliday, rH.ABQ_Days As reqHolidayDays, rH.ABQ_Period AS reqHolidayPeriod, rA.ABQ_Code As reqAbsence, rA.ABQ_Days As reqAbsenceDays, rA.ABQ_Period AS reqAbsencePeriod, rAp.ABQ_Code As reqAbsencePaid, rAp.ABQ_Days As reqAbsencePaidDays, rAp.ABQ_Period AS reqAbsencePaidPeriod, rS.ABQ_Code As reqSick, rS.ABQ_Days As reqSickDays, rS.ABQ_Period AS reqSickPeriod, rSp.ABQ_Code As reqSickPaid, rSp.ABQ_Days As reqSickPaidDays, rSp.ABQ_Period AS reqSickPaidPeriod" +
                ", (SELECT WKD_Code FROM [Working Rota Days] JOIN [Working Days] ON [Working Rota Days].WRD_Shift = [Working Days].WKD_Code WHERE WRD_ROT_Code = EMP_ROT_Code AND WRD_No = CASE WHEN DATEDIFF(dd, ROT_Date, CAST(@shiftDate AS DATE)) < 0 THEN 0 ELSE (DATEDIFF(dd, ROT_Date, CAST(@shiftDate AS DATE)) % (ROT_Days) + 1) END) AS WKD_Code" +
                ", (SELECT WKD_Contracted_Hours FROM [Working Rota Days] JOIN [Working Days] ON [Working Rota Days].WRD_Shift = [Working Days].WKD_Code WHERE WRD_ROT_Code = EMP_ROT_Code AND WRD_No = CASE WHEN DATEDIFF(dd, ROT_Date,  CAST(@shiftDate AS DATE)) < 0 THEN 0 ELSE (DATEDIFF(dd, ROT_Date,  CAST(@shiftDate AS DATE)) % (ROT_Days) + 1) END) AS WKD_Contracted_Hours ";

            // LEFT JOINs keep employees with no daily record or absences. Each Absentee alias is
            // restricted to one type, and Rtrim lets padded type values match. WHERE 1 = 1 lets
            // every scope filter start with AND. DISTINCT removes only identical rows, so an
            // employee with two records of one type still gets two rows.
            strSql = strSql + "From Employees " +
            "LEFT JOIN [Daily Records] ON Employees.EMP_ClockNumber = [Daily Records].DYR_Clock_No AND [Daily Records].DYR_Shift_Date = CAST(@shiftDate AS DATE) " +
            "LEFT JOIN [Absentee Records] H ON Employees.EMP_ClockNumber = H.ABR_Clock_No AND H.ABR_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(H.ABR_Type) = 'H' " +
             "LEFT JOIN [Absentee Records] A ON Employees.EMP_ClockNumber = A.ABR_Clock_No AND A.ABR_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(A.ABR_Type) = 'A' " +
            "LEFT JOIN [Absentee Records] Ap ON Employees.EMP_ClockNumber = Ap.ABR_Clock_No AND Ap.ABR_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(Ap.ABR_Type) = 'Ap' " +
            "LEFT JOIN [Absentee Records] S ON Employees.EMP_ClockNumber = S.ABR_Clock_No AND S.ABR_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(S.ABR_Type) = 'S' " +
            "LEFT JOIN [Absentee Records] Sp ON Employees.EMP_ClockNumber = Sp.ABR_Clock_No AND Sp.ABR_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(Sp.ABR_Type) = 'Sp' " +

            "LEFT JOIN [Absentee Request] rH ON Employees.EMP_ClockNumber = rH.ABQ_Clock_No AND rH.ABQ_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(rH.ABQ_Type) = 'H' " +
            "LEFT JOIN [Absentee Request] rA ON Employees.EMP_ClockNumber = rA.ABQ_Clock_No AND rA.ABQ_Shift_Date =CAST(@shiftDate AS DATE) AND Rtrim(rA.ABQ_Type) = 'A' " +
            "LEFT JOIN [Absentee Request] rAp ON Employees.EMP_ClockNumber = rAp.ABQ_Clock_No AND rAp.ABQ_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(rAp.ABQ_Type) = 'Ap' " +
            "LEFT JOIN [Absentee Request] rS ON Employees.EMP_ClockNumber = rS.ABQ_Clock_No AND rS.ABQ_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(rS.ABQ_Type) = 'S' " +
            "LEFT JOIN [Absentee Request] rSp ON Employees.EMP_ClockNumber = rSp.ABQ_Clock_No AND rSp.ABQ_Shift_Date = CAST(@shiftDate AS DATE) AND Rtrim(rSp.ABQ_Type) = 'Sp' " +
            "LEFT JOIN Rotas ON Employees.EMP_ROT_Code = Rotas.ROT_Code " +
            "LEFT JOIN Companies ON Employees.EMP_CMP_Code = Companies.CMP_Code " +
            "LEFT JOIN Departments ON Employees.EMP_DEP_Code = Departments.DEP_Code " +
            "LEFT JOIN [Sub Departments] ON Employees.EMP_SUB_DEP_Code = [Sub Departments].SDP_Code " +
            "LEFT JOIN Activities ON Employees.EMP_ACT_Code = Activities.ACT_Code " +
            "LEFT JOIN [Cost Centres] ON Employees.EMP_CC_Code = [Cost Centres].CC_Code WHERE 1 = 1 ";

            // Same scope rules as getSQLInsert, but chosen by the explicit p_type and applied to a
            // single code.
            switch (p_type)
            {
                case "CMP":
                    if (AllEmployees)
                    {
                        strSql = strSql + " AND EMP_CMP_Code = '" + EscapeSqlValue(p_Code) + "'" +
                                    " AND " +
                                    " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                    }
                    else
                    {
                        strSql = strSql + " AND " + EmployeesRepository.Instance.GetCompanyEmployeeListSQL(p_Code) +
                                    " AND " +
                                    " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                    }

                    break;
                case "DEP":
                    if (AllEmployees)
                    {
                        strSql = strSql + " AND EMP_DEP_Code = '" + EscapeSqlValue(p_Code) + "'" +
                                     " AND " +
                                     " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                    }
                    else
                    {
                        strSql = strSql + " AND " + EmployeesRepository.Instance.GetDepartmentEmployeeListSQL(p_Code) +
                                     " AND " +
                                     " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                    }

                    break;
                case "SDP":
                    if (AllEmployees)
                    {
                        strSql = strSql + " AND EMP_SUB_DEP_Code = '" + EscapeSqlValue(p_Code) + "'" +
                                     " AND " +
                                     " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                    }
                    else
                    {
                        strSql = strSql + " AND " + EmployeesRepository.Instance.GetSubDepartmentEmployeeListSQL(p_Code) +
                                     " AND " +
                                     " ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) ";
                    }

                    break;
            }

            // ShiftDate is passed with its time, and the CAST to DATE in the SQL compares by day
            // only.
            return DataLayer.GetDataLayer.GetObjectListFromSQL<Data.AttgridgetDataDTO>(
               null,
               strSql,
               null,
               new DataParameter("shiftDate", ShiftDate)
            ).Wrap();
        }


    }
}
