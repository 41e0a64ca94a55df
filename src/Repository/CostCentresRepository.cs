/*
 * Runs cost centre queries and one copy operation through the shared DataLayer.GetDataLayer and
 * returns CostCentres objects built by Wrap() from CostCentresDTO rows. Most methods build a WHERE
 * clause or a full SQL string, bind values as DataParameter arrays, and call GetCount, GetObject,
 * GetObjectList, GetObjectListJoin or GetObjectListFromSQL. The permission-aware methods read the
 * current user name from iTimeSettingsHelper. Unless that user may see all employees or is an
 * administrator, they narrow results with a fragment from the welrobex_user_CostCentres stored
 * procedure or a join on User Permissions. Callers reach the class through a lazily created
 * singleton that the Instance setter can replace.
 */
using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
	/// <summary>
	/// Sealed class with a private constructor, so the Instance property is the only place an
	/// object of it is created.
	/// </summary>
	public sealed class CostCentresRepository : ICostCentresRepository
    {
        /// <summary>
        /// Volatile so a thread that reads a non-null value outside the lock sees a fully
        /// constructed object.
        /// </summary>
        private static volatile ICostCentresRepository instance;
        /// <summary>
        /// Lock object that serialises the first creation of the singleton.
        /// </summary>
        private static object syncRoot = new Object();

        private CostCentresRepository()
        {
        }

        #region Public Methods

        /// <summary>
        /// Double-checked locking: the unlocked null test avoids the lock once the singleton
        /// exists, and the second test inside the lock stops two threads that both saw null from
        /// each creating one. The setter writes without locking and can install any
        /// ICostCentresRepository. Methods below that call Instance.X then run that
        /// implementation's version, not this class's.
        /// </summary>
        public static ICostCentresRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new CostCentresRepository();
                        }
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// True when at least one row has CC_Code equal to code. The count compares against zero,
        /// so duplicate codes still give true.
        /// </summary>
        public bool CheckCostCentresCodeExists(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            string where = "WHERE CC_Code = @code";

            if (DataLayer.GetDataLayer.GetCount<CostCentresDTO>(null, where, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Single-row lookup by CC_Code, passed through Wrap() to give a CostCentres object.
        /// </summary>
        public CostCentres GetCostCentreForCode(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            string where = "WHERE CC_Code = @code";

            return DataLayer.GetDataLayer.GetObject<CostCentresDTO>(null, null, null, where, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Same lookup as GetCostCentreForCode, but matched on CC_Terminal_Code. The terminal code
        /// is still bound under the parameter name "code".
        /// </summary>
        public CostCentres GetCostCentreForTerminalCode(string terminalCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", terminalCode));

            const string where = "WHERE CC_Terminal_Code = @code";

            return DataLayer.GetDataLayer.GetObject<CostCentresDTO>(null, null, null, where, null, parameters.ToArray()).Wrap();
        }

        public bool CheckCostCentresNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));

            const string where = "WHERE CC_Code <> @code AND CC_Name = @name";

            if (DataLayer.GetDataLayer.GetCount<CostCentresDTO>(null, where, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same exclude-self pattern as the name check, applied to CC_Timesheet1.
        /// </summary>
        public bool CheckCostCentresTimeSheetExists(string code, string value)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("value", value));

            const string where = "WHERE CC_Code <> @code AND CC_Timesheet1 = @value";

            if (DataLayer.GetDataLayer.GetCount<CostCentresDTO>(null, where, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the cost centres linked through Link_CMP2CC to any company that Link_CMP2JOB
        /// links to the job id. EXISTS returns each cost centre once even when several of the job's
        /// companies link to it. For example, two companies on job 7 sharing one centre give one
        /// row, not two. Archived centres are included.
        /// </summary>
        public List<CostCentres> GetListCostCentresForJobId(int id)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));

            const string sql = "SELECT * " +
                                "FROM [Cost Centres] " +
                                "WHERE EXISTS " +
                                    "(SELECT LC2CC_CMP_Code " +
                                     "FROM Link_CMP2CC INNER JOIN Link_CMP2JOB ON Link_CMP2JOB.LC2JOB_CMP_Code = Link_CMP2CC.LC2CC_CMP_Code " +
                                     "WHERE LC2JOB_JOB_ID = @id AND LC2CC_CC_Code = [Cost Centres].CC_Code) " +
                                "ORDER BY CC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<CostCentresDTO>(null, sql, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Exclude-self uniqueness check on CC_Terminal_Code, using the same pattern as the name
        /// check.
        /// </summary>
        public bool CheckCostCentresTerminalExists(string code, string terminalCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("terminalCode", terminalCode));

            const string where = "WHERE CC_Code <> @code AND CC_Terminal_Code = @terminalCode";

            if (DataLayer.GetDataLayer.GetCount<CostCentresDTO>(null, where, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// When Link_CMP2WPD has rows for the code, only active centres linked to those companies
        /// are returned. When it has none, the result falls back to GetListAllCostCentres, which
        /// also includes archived centres.
        /// </summary>
        public List<CostCentres> GetListCostCentresForWorkingPlanDay(string code)
        {
            List<Link_CMP2WPD> companies = Link_CMP2WPDRepository.Instance.GetListByCode(code);

            if (companies != null && companies.Count > 0)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("code", code));

                const string sql = "SELECT * " +
                                    "FROM [Cost Centres] " +
                                    "WHERE EXISTS " +
                                        "(SELECT LC2CC_CC_Code " +
                                         "FROM Link_CMP2CC INNER JOIN Link_CMP2WPD ON Link_CMP2WPD.LC2WPD_CMP_Code = Link_CMP2CC.LC2CC_CMP_Code " +
                                         "WHERE LC2CC_CC_Code = [Cost Centres].CC_Code AND LC2WPD_WPD_Code = @code) " +
                                         "AND (CC_Archive_Date IS NULL OR CC_Archive_Date > GETDATE()) " +
                                    "ORDER BY CC_Name ASC";

                return DataLayer.GetDataLayer.GetObjectListFromSQL<CostCentresDTO>(null, sql, null, parameters.ToArray()).Wrap();
            }
            else
            {
                return GetListAllCostCentres();
            }
        }

        /// <summary>
        /// The clause passed as "where" only orders the rows, so every row is returned, archived
        /// ones included.
        /// </summary>
        public List<CostCentres> GetListAllCostCentres()
        {
            const string where = "ORDER BY CC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<CostCentresDTO>(null, null, where, null).Wrap();
        }       

        public List<CostCentres> GetListAllActiveCostCentres()
        {
            // Active means CC_Archive_Date is null or later than the database server's GETDATE().
            // A centre archived for a future date stays listed until that moment.
            const string where = "WHERE (CC_Archive_Date IS NULL OR CC_Archive_Date > GETDATE()) ORDER BY CC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<CostCentresDTO>(null, null, where, null).Wrap();
        }

        /// <summary>
        /// Runs welrobex_user_CostCentres for the current user name. The output parameter starts as
        /// a string of 8000 spaces. The method returns the Value of the first element of the
        /// returned array. Callers splice this text straight after "AND" in a WHERE clause, so it
        /// must be a complete SQL condition.
        /// </summary>
        public string GetCostcentreListSQL()
        {
            string sql = new string(' ', 8000);

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName()));
            parameters.Add(new DataParameter("Sql", sql, DataParameter.ParamDirection.Output));

            return DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_CostCentres", parameters.ToArray())[0].Value.ToString();
        }

        /// <summary>
        /// Users with AllEmployees skip the stored procedure and get every active centre. Other
        /// users also get the procedure's condition, fetched through Instance, so a replaced
        /// singleton supplies its own fragment.
        /// </summary>
        public List<CostCentres> GetListPermissionCostCentres()
        {
            Users user = new Users(iTimeSettingsHelper.GetiTimeUserName());
            string sql;

            if (user.AllEmployees)
                sql = "WHERE (CC_Archive_Date IS NULL OR CC_Archive_Date > GETDATE()) ORDER BY CC_Name ASC";
            else
                sql = "WHERE (CC_Archive_Date IS NULL OR CC_Archive_Date > GETDATE()) AND " + Instance.GetCostcentreListSQL() + " ORDER BY CC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<CostCentresDTO>(null, null, sql, null).Wrap();
        }

        /// <summary>
        /// The company codes are inlined into an IN (...) list by
        /// GeneralHelper.GetSQLStringInListFromList, and no DataParameters are bound. Only active
        /// centres linked to at least one of the listed companies are returned.
        /// </summary>
        public List<CostCentres> GetListAllActiveCostCentresForCompaniesList(List<string> companies)
        {
            string companyQuery = GeneralHelper.GetSQLStringInListFromList(companies, true);

            string sql2 = "SELECT * FROM [Cost Centres] " +
                                "WHERE EXISTS (SELECT LC2CC_CC_Code FROM Link_CMP2CC " +
                                               "WHERE LC2CC_CMP_Code IN (" + companyQuery + ") AND LC2CC_CC_Code = [Cost Centres].CC_Code) " +
                                               "AND (CC_Archive_Date IS NULL OR CC_Archive_Date > GETDATE()) ORDER BY CC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<CostCentresDTO>(null, sql2, null).Wrap();
        }

        /// <summary>
        /// Duplicates Cost Centres with its links
        /// </summary>
        public string DuplicateCostCentresWithChildren(string code, string newCode, string newName)
        {
            #region CHECK

            // The else-if chain means only the first failing check calls
            // LanguageHelper.RaiseException. The checks run in order: empty code, empty name,
            // duplicate code, duplicate name.
            if (newCode == "" || newCode == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "");
            }
            else if (newName == "" || newName == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "");
            }
            else if (Instance.CheckCostCentresCodeExists(newCode) == true)
            {
                LanguageHelper.RaiseException("Value already exists", "");
            }
            else if (Instance.CheckCostCentresNameExists(newCode, newName) == true)
            {
                LanguageHelper.RaiseException("Value already exists", "");
            }

            #endregion

            // Loads the source row by its current code, then overwrites its code and name with the
            // new values before saving. The terminal code is set to 0 rather than copied, because
            // CheckCostCentresTerminalExists treats terminal codes as unique.
            CostCentres oldCostCentre = new CostCentres(code);

            oldCostCentre.data.CC_Code = newCode;
            oldCostCentre.data.CC_Name = newName;
            oldCostCentre.data.CC_Terminal_Code = 0;
            oldCostCentre.data.Save();

            // Company links are read under the old code, then each one is given newCode and saved.
            List<Link_CMP2CC> links = Link_CMP2CCRepository.Instance.GetListLink_CMP2CCForCostCentreCode(code);

            foreach (Link_CMP2CC link in links)
            {
                link.data.LC2CC_CC_Code = newCode;
                link.data.Save();
            }

            // Ethnic rows follow the same pattern: read by the old code, given CCE_CC_Code =
            // newCode, and saved one at a time.
            List<CostCentreEthnic> ethnics = CostCentreEthnicRepository.Instance.GetListAllCostCentreEthnicForCostCentre(code);

            foreach (CostCentreEthnic ethnic in ethnics)
            {
                ethnic.data.CCE_CC_Code = newCode;
                ethnic.data.Save();
            }

            // Buttons are reassigned the same way, through BUT_CC_Code.
            List<button> buttons = buttonRepository.Instance.GetListAllButtonForCostCentre(code);

            foreach (button buttonForCC in buttons)
            {
                buttonForCC.data.BUT_CC_Code = newCode;
                buttonForCC.data.Save();
            }

            // Target rows have CCT_Code set to 0 as well as CCT_CC_Code set to newCode before each
            // Save. This matches the reset applied to CC_Terminal_Code.
            List<COSTCENTRETARGET> targets = COSTCENTRETARGETRepository.Instance.GetListAllCOSTCENTRETARGETForCostCentre(code);

            foreach (COSTCENTRETARGET target in targets)
            {
                target.data.CCT_Code = 0;
                target.data.CCT_CC_Code = newCode;
                target.data.Save();
            }            

            // Returns the CC_Code now held on the object, which is newCode.
            return oldCostCentre.data.CC_Code;
        }    

        /// <summary>
        /// Inner join of Cost Centres to Link_CMP2CC, filtered by company code and ordered by name.
        /// Archived centres are included.
        /// </summary>
        public List<CostCentres> GetListCostCentresForCompany(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            const string where = "WHERE LC2CC_CMP_Code = @code ORDER BY CC_Name";

            List<JoinParameters> joins = new List<JoinParameters>();
            joins.Add(new JoinParameters("Cost Centres", "CC_Code", "Link_CMP2CC", "LC2CC_CC_Code", JoinParameters.JoinType.InnerJoin));

            return DataLayer.GetDataLayer.GetObjectListJoin<CostCentresDTO>(null, null, where, joins, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Same join as GetListCostCentresForCompany, restricted to active centres. Users without
        /// AllEmployees are further limited by the stored procedure's condition.
        /// </summary>
        public List<CostCentres> GetListAllActivePermissionCostCentresForCompany(string code)
        {
            Users user = new Users(iTimeSettingsHelper.GetiTimeUserName());
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            string where = "WHERE LC2CC_CMP_Code = @code AND (CC_Archive_Date IS NULL OR CC_Archive_Date > GETDATE()) ";
            if (!user.AllEmployees) where += "AND " + GetCostcentreListSQL() + " ";
            where += "ORDER BY CC_Name ASC";

            List<JoinParameters> joins = new List<JoinParameters>();
            joins.Add(new JoinParameters("Cost Centres", "CC_Code", "Link_CMP2CC", "LC2CC_CC_Code", JoinParameters.JoinType.InnerJoin));

            return DataLayer.GetDataLayer.GetObjectListJoin<CostCentresDTO>(null, null, where, joins, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Builds one chain of set operations over the company's cost centres. SQL Server applies
        /// UNION and EXCEPT left to right. For mode 1 with empID 0, the result is the company's
        /// active timesheet centres other than costcentrecode, EXCEPT the centres linked to
        /// clockno. For mode 2, it is the company's active centres UNION the linked centres UNION
        /// the employee's home centre. Any other mode gives (company's active centres EXCEPT linked
        /// centres) UNION the home centre. UNION and EXCEPT both drop duplicate rows.
        /// </summary>
        public List<CostCentres> GetMultiTimesheetLinking(int mode, string companycode, string costcentrecode, int clockno, int empID)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("companycode", companycode));
            parameters.Add(new DataParameter("costcentrecode", costcentrecode));
            parameters.Add(new DataParameter("clockno", clockno));
            parameters.Add(new DataParameter("empID", empID));

            const string Master = "SELECT CC.* FROM [Cost Centres] CC " +
                            "INNER JOIN Link_CMP2CC L1 ON L1.LC2CC_CC_Code = CC.CC_Code AND L1.LC2CC_CMP_Code = @companycode";

            string SQL = Master;

            if (mode == 1)
                SQL += " WHERE CC.CC_IsTimesheet = 'Y' AND NOT L1.LC2CC_CC_Code = @costcentrecode";

            // Outside mode 1 there is no WHERE yet, so this AND joins the JOIN's ON condition. The
            // archive test then filters joined rows either way. The cutoff is today's date from
            // the application clock in yyyyMMdd form, not the server's GETDATE().
            SQL += " AND (CC_Archive_Date IS NULL OR CC_Archive_Date > '" + string.Format("{0:yyyyMMdd}", System.DateTime.Now) + "')";

            if (empID > 0)
            {
                // With EMP_CONSTRAINTS enabled, the centres excluded are found by empID through
                // Link_EMP2EMP. They are the linked centres whose leave date is null or no earlier
                // than one day before now, plus the employee's home centre if the left date passes
                // the same test. Without EMP_CONSTRAINTS, the linked centres for clockno are
                // excluded.
                if (AdminRepository.Instance.IsEnabled(ADMINSettingEnabled.EMP_CONSTRAINTS))
                    SQL += " EXCEPT" +
                           " SELECT CC.* FROM [Cost Centres] CC INNER JOIN " +
                           " (SELECT E2C.CC_Code, CC.CC_Name, CC.CC_IsTimesheet FROM Link_EMP2EMP E2E INNER JOIN Link_EMP2CC E2C ON E2E.LEMP_EMP_ClockNumber = E2C.EMP_ClockNumber" +
                           " INNER JOIN [Cost Centres] CC ON E2C.CC_Code = CC.CC_Code WHERE E2E.LEMP_EMP_ID = @empID AND ((E2C.ELC_Leave_Date >= (GetDate() - 1)) OR (E2C.ELC_Leave_Date IS NULL))" +
                           " UNION" +
                           " SELECT EMP.EMP_CC_Code, CC.CC_Name, CC.CC_IsTimesheet FROM [Cost Centres] CC INNER JOIN Employees EMP ON CC.CC_Code = EMP.EMP_CC_Code INNER JOIN Link_EMP2EMP E2E ON EMP.EMP_ClockNumber = E2E.LEMP_EMP_ClockNumber WHERE E2E.LEMP_EMP_ID = @empID AND ((EMP_Left_Date >= (GetDate() - 1)) OR (EMP_Left_Date IS NULL))) AS Exclude ON Exclude.CC_Code = CC.CC_Code";
                else
                    SQL += " EXCEPT" +
                           " SELECT CC.* FROM Link_EMP2EMP E2E INNER JOIN Link_EMP2CC E2C ON E2E.LEMP_EMP_ClockNumber = E2C.EMP_ClockNumber" +
                           " INNER JOIN [Cost Centres] CC ON E2C.CC_Code = CC.CC_Code WHERE E2C.EMP_ClockNumber = @clockno";
            }

            if (mode == 2)
                SQL += " UNION";
            else
                SQL += " EXCEPT";

            SQL += " SELECT CC.* FROM Link_EMP2CC E2C INNER JOIN [Cost Centres] CC ON E2C.CC_Code = CC.CC_Code WHERE E2C.EMP_ClockNumber = @clockno";

            if (mode != 1)
                SQL += " UNION SELECT CC.* FROM [Cost Centres] CC INNER JOIN Employees EMP ON CC.CC_Code = EMP.EMP_CC_Code WHERE EMP.EMP_ClockNumber =@clockno";

            SQL += " ORDER BY CC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<CostCentresDTO>(null, SQL, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// True only when the row exists and CC_IsTimesheet is exactly 'Y'.
        /// </summary>
        public bool CheckCostCentreIsTimesheet(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            string where = "WHERE CC_Code = @code AND CC_IsTimesheet = 'Y'";

            return DataLayer.GetDataLayer.GetCount<CostCentresDTO>(null, where, null, parameters.ToArray()) != 0;
        }

        /// <summary>
        /// Only when the company's OTCC_Method setting is "1" does this look at activity records.
        /// It then returns ACR_ACT_Code from the first unique record between the dates for the
        /// shift. In every other case, including no records, it returns an empty string.
        /// </summary>
        public string GetDefaultCostCentre(int clockNo, DateTime fromDate, DateTime toDate, string cmpCode, string shiftCode)
        {
            if (Admin_CompanyRepository.Instance.GetSystemSettingFromCompany(cmpCode, ADMINSettingEnabled.OTCC_Method) == "1")
            {
                List<ActivityRecords> cccodes = ActivityRecordsRepository.Instance.GetListofUniqueCostCentresFromActivityRecords(clockNo, fromDate, toDate, shiftCode);

                if (cccodes != null && cccodes.Count > 0)
                    return cccodes[0].data.ACR_ACT_Code;
            }

            return "";
        }

        /// <summary>
        /// Combines the cost centres found in the chosen activity table for the clock number and
        /// the shift date with the employee's home cost centre. The time part of the shift date is
        /// dropped by .Date. The shift code filter is added only when shiftCode is not blank. UNION
        /// removes duplicates, and the ORDER BY in the last SELECT sorts the whole result. The LEFT
        /// OUTER JOIN lets an activity row with no matching centre add a row with null code and
        /// name.
        /// </summary>
        public List<CostCentres> GetListActivityEmployeeCostCentresForClockNoAndShiftDateAndShiftCode(int clockNo, DateTime shiftDate, string shiftCode, bool simultaneous)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNo));
            parameters.Add(new DataParameter("shiftDate", shiftDate.Date));
            parameters.Add(new DataParameter("shiftCode", shiftCode));

            string tableName = simultaneous == true ? "[Activity Records Simultaneous]" : "[Activity Records]";

            const string generalHalf = "SELECT DISTINCT CC_Code, CC_Name FROM ";

            string generalHalf2 = " LEFT OUTER JOIN [Cost Centres] ON " + tableName + ".ACR_CC_Code = [Cost Centres].CC_Code " +
                                "WHERE ACR_Clock_No = @clockNo " +
                                    "AND ACR_Shift_Date = @shiftDate " +
                                    (String.IsNullOrWhiteSpace(shiftCode) ? "" : "AND ACR_WKD_Code = @shiftCode ");

            const string generalHalf3 = "SELECT CC_Code, CC_Name FROM [Employees] LEFT OUTER JOIN [Cost Centres] ON [Cost Centres].CC_Code = [Employees].EMP_CC_Code WHERE EMP_ClockNumber = @clockNo ORDER BY CC_Name ASC";

            string sql = generalHalf + tableName + generalHalf2 +
                               "UNION " + generalHalf3;

            return DataLayer.GetDataLayer.GetObjectListFromSQL<CostCentresDTO>(null, sql, null, parameters.ToArray()).Wrap();
        }

        public List<CostCentres> GetListAllCostCentresForAllCompanies()
        {
            Users user = new Users(iTimeSettingsHelper.GetiTimeUserName());

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName()));

            // The first statement stores in @COUNTCMPLIVE the number of company rows joined
            // through Link_CMP2CGR and Link_ORG2CGR. For non-administrators, only companies listed
            // for them in User Permissions with type 'CMP' count.
            string sql = "DECLARE @COUNTCMPLIVE INT;" +
                         "SELECT @COUNTCMPLIVE = COUNT(CMP_Code) " +
                         "FROM [Companies] CMP " +
                         "INNER JOIN [Link_CMP2CGR] L1 ON L1.LC2CGR_CMP_Code = CMP.CMP_Code " +
                         "INNER JOIN [Link_ORG2CGR] L2 ON L2.LO2C_CGR_ID = L1.LC2CGR_CGR_ID ";
            if (!user.Administrator) sql += "INNER JOIN [User Permissions] UP ON CMP_Code = UP.USP_Code " +
                                         "WHERE UP.USP_Name = @userName AND UP.USP_TYPE = 'CMP' ";
            sql += ";" +
                   "SELECT * " +
                   "FROM [Cost Centres] CC ";
            if (!user.Administrator) sql += "INNER JOIN [User Permissions] UP ON CC_Code = UP.USP_Code ";
            // The second statement keeps active centres whose Link_CMP2CC row count is at least
            // @COUNTCMPLIVE. With a count of 3, a centre linked to only 2 companies is left out.
            // For non-administrators, centres must also appear in User Permissions with type 'CC'.
            sql += "INNER JOIN (SELECT CC2.CC_Code " +
                               "FROM [Cost Centres] CC2 " +
                               "INNER JOIN Link_CMP2CC C2C ON C2C.LC2CC_CC_Code = CC2.CC_Code " +
                               "GROUP BY CC2.CC_Code " +
                               "HAVING COUNT(C2C.LC2CC_CMP_Code) >= @COUNTCMPLIVE) " +
                                "CCALL ON CCALL.CC_Code = CC.CC_Code " +
                   "WHERE (CC_Archive_Date IS NULL OR CC_Archive_Date > GETDATE()) ";
            if (!user.Administrator) sql += "AND UP.USP_Name = @userName AND UP.USP_TYPE = 'CC' ";
            sql += "ORDER BY CC_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<CostCentresDTO>(null, sql, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// The activity table name is inlined into the SQL text, while the other values are bound.
        /// These parameter names carry an "@" prefix, unlike the other methods. Codes and names
        /// come back aliased as ItemCode and ItemValue and are sorted by code, not name.
        /// </summary>
        public List<CostCentres> GetOvertimeCostCentre(int clocknumber, DateTime shiftdate, string shiftcode, string activitytablename)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("@clocknumber", clocknumber));
            parameters.Add(new DataParameter("@shiftdate", shiftdate.Date));
            parameters.Add(new DataParameter("@shiftcode", shiftcode));

            string SQL = "SELECT DISTINCT CC_Code AS ItemCode, CC_Name AS ItemValue FROM " + activitytablename + " " +
                          "LEFT OUTER JOIN [Cost Centres] ON " + activitytablename + ".ACR_CC_Code = [Cost Centres].CC_Code " +
                          "WHERE ACR_Clock_No = @clocknumber " +
                          "AND ACR_Shift_Date = @shiftdate";

            // A shift code that is empty after trimming adds no ACR_WKD_Code filter, so every
            // shift on that date is included.
            if (shiftcode.Trim().Length > 0)
            {
              SQL = SQL + " AND ACR_WKD_Code = @shiftcode";
            }

            SQL = SQL + " " +
                           "UNION " +
                           "SELECT EMP_CC_Code AS ItemCode, CC_Name AS ItemValue " +
                           "FROM [Employees] " +
                           "LEFT OUTER JOIN [Cost Centres] ON [Cost Centres].CC_Code = [Employees].EMP_CC_Code " +
                           "WHERE EMP_ClockNumber = @clocknumber " +
                           "ORDER BY CC_Code";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<CostCentresDTO>(null, SQL, null, parameters.ToArray()).Wrap();
        }

        #endregion
    }
}
