/*
 * Reads and updates employee records, mostly the Employees table, through the shared data layer.
 * It does this in three ways: WHERE fragments passed to the generic object loaders, raw SQL text,
 * and stored procedures. Loaded rows are wrapped into business objects with Wrap and cast to the
 * public return types. Many list queries first build a Users object for the current user name. If
 * that user lacks all-employee access, a permission condition returned by one of the
 * Get...EmployeeListSQL procedures replaces the plain column filter. Other methods work out hourly
 * rates across several repositories, log zone moves and access events as movement records, build
 * matched-employee result sets, and check matched pairs for cost-centre clashes before linking.
 * The shared instance comes from Instance, and no call order is required between its methods.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Data.SelfService.Employee;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Sealed with a private constructor, so code outside this class can only reach it through the
    /// Instance property, which is typed as the IEmployeesRepository interface.
    /// </summary>
    public sealed class EmployeesRepository : IEmployeesRepository
    {
        /// <summary>
        /// Lock object used only by the lazy creation in Instance, so that two threads racing on
        /// first access build one repository rather than two.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Volatile so the double-checked read in Instance sees a fully published reference without
        /// taking the lock on every call.
        /// </summary>
        private static volatile IEmployeesRepository instance;

        /// <summary>
        /// Kept private so that every caller shares the single repository handed out by Instance.
        /// </summary>
        private EmployeesRepository()
        {
            //Do nothing
        }

        /// <summary>
        /// Lazily creates the shared repository on first read and returns it on every read after
        /// that.
        /// </summary>
        public static IEmployeesRepository Instance
        {
            get
            {
                // First check without the lock keeps the common path, once the instance exists,
                // free of locking.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Second check inside the lock: a thread that waited while another thread
                        // created the instance must not overwrite it.
                        if (instance == null)
                            instance = new EmployeesRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance with any implementation of the interface. Setting it to
            // null makes the next get build a fresh EmployeesRepository.
            set { instance = value; }
        }

        /// <summary>
        /// Runs the absence-processing procedure for one clock number and returns null when it
        /// yields no row. Otherwise the returned DTO is cast to EmployeesDTO to become the data,
        /// and its LockDate is copied onto the business object alongside it.
        /// </summary>
        public Employees GetEmployeeForAbsenceProcessing(int clockNo)
        {
            EmployeeForAbsenceDTO dto = DataLayer.GetDataLayer.GetUsingStoredProcedure<EmployeeForAbsenceDTO>("welrobex_ss_Employee_For_Absence_Processing",
                     new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input));
            return dto == null ? null : new Employees
            {
                LockDate = dto.LockDate,
                data = (EmployeesDTO)dto
            };
        }

        /// <summary>
        /// Delegates to the Employees constructor that takes a clock number. Unlike
        /// GetEmployeeFromClockNumber, it builds no WHERE text here.
        /// </summary>
        public Employees GetFullFromClockNumber(int clockNo)
        {
            return new Employees(clockNo);
        }

        /// <summary>
        /// Looks up one employee by exact match on the first badge column. The badge value travels
        /// as a parameter, so it is never spliced into the SQL text.
        /// </summary>
        public Employees GetEmployeeFromBadgeId(string badgeId)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("badgeId", badgeId, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_Badge_Id = @badgeId";

            // GetObject receives only the WHERE text and the parameters. The result is wrapped
            // into a business object and cast to Employees. Callers such as ChangeZoneByBadgeId
            // test HasData rather than null before using it.
            return (Employees)DataLayer.GetDataLayer.GetObject<EmployeesDTO>(null, null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Same lookup as GetEmployeeFromBadgeId, but it matches the second badge column.
        /// </summary>
        public Employees GetEmployeeFromBadgeId2(string badgeId2)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("badgeId2", badgeId2, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_Badge_Id2 = @badgeId2";

            return (Employees)DataLayer.GetDataLayer.GetObject<EmployeesDTO>(null, null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Loads one employee by clock number through a WHERE fragment. It returns the same
        /// business type as GetFullFromClockNumber.
        /// </summary>
        public Employees GetEmployeeFromClockNumber(int clockno)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_ClockNumber = @clockno";

            return (Employees)DataLayer.GetDataLayer.GetObject<EmployeesDTO>(null, null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Runs the deactivation procedure and returns the row count it reports through its output
        /// parameter.
        /// </summary>
        public int DeactivateAllActiveLeftEmployees()
        {
            
            // The output parameter is seeded with 0 and then found by its exact name
            // "@affectedRows" in the returned parameters before its value is cast to int. Both
            // spellings of the name must change together.
            return (int)DataLayer.GetDataLayer.ExecuteStoredProcedure(
                      "welrobex_ss_Deactivate_Left_Employees",
                      new DataParameter("@affectedRows", 0, DataParameter.ParamDirection.Output)
                  ).FirstOrDefault(x => x.Name.Equals("@affectedRows")).Value;
        }

        /// <summary>
        /// Asks a stored procedure for the SQL condition that limits employees to those the current
        /// user may see within one company. Callers append the result after "WHERE ".
        /// </summary>
        public string GetCompanyEmployeeListSQL(string companyCode)
        {
            // The 8000-space string is the starting value of the InputOutput parameter through
            // which the procedure hands back its condition text.
            string sql = new string(' ', 8000);
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("CmpCode", companyCode, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("Sql", sql, DataParameter.ParamDirection.InputOutput));
            // The first parameter in the returned array is read and turned into text. That text is
            // the permission condition built by the procedure for this user and company code.
            return DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_Company_Employees", parameterList.ToArray())[0].Value.ToString();
        }

        /// <summary>
        /// Department version of GetCompanyEmployeeListSQL. It passes the department code as
        /// DepCode to a different procedure.
        /// </summary>
        public string GetDepartmentEmployeeListSQL(string departmentCode)
        {
            string sql = new string(' ', 8000);
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("DepCode", departmentCode, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("Sql", sql, DataParameter.ParamDirection.InputOutput));
            return DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_Department_Employees", parameterList.ToArray())[0].Value.ToString();
        }

        /// <summary>
        /// Sub-department version of GetCompanyEmployeeListSQL. It passes the code as sdpCode.
        /// </summary>
        public string GetSubDepartmentEmployeeListSQL(string subdepartmentCode)
        {
            string sql = new string(' ', 8000);
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("sdpCode", subdepartmentCode, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("Sql", sql, DataParameter.ParamDirection.InputOutput));
            return DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_SubDepartment_Employees", parameterList.ToArray())[0].Value.ToString();
        }

        /// <summary>
        /// Cost-centre version of GetCompanyEmployeeListSQL. It passes the code as CcCode.
        /// </summary>
        public string GetCostCentreEmployeeListSQL(string costCentreCode)
        {
            string sql = new string(' ', 8000);
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("CcCode", costCentreCode, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("Sql", sql, DataParameter.ParamDirection.InputOutput));
            return DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_CostCentre_Employees", parameterList.ToArray())[0].Value.ToString();
        }

        /// <summary>
        /// Lists employees on one working-day code, sorted by surname and then forename. Users
        /// without all-employee access see only companies granted to them.
        /// </summary>
        public List<Employees> GetListAllEmployeesForWorkingDayCode(string code)
        {
            Users users = new Users(iTimeSettingsHelper.GetiTimeUserName());
            List<DataParameter> parameterList = new List<DataParameter>();

            parameterList.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            // Empty by default, so users with all-employee access get the working-day filter
            // alone.
            string sqlIntersection = "";
            if (!users.AllEmployees)
            {               
                    // The EXISTS keeps an employee only when a company-type permission row links
                    // the current user name to that employee's company code.
                    sqlIntersection = " AND EXISTS (SELECT EMP_CMP_Code FROM [User Permissions] WHERE USP_Code = Employees.EMP_CMP_Code AND USP_Name = @userName AND USP_TYPE = 'CMP') ";               
            }

            // The permission test must sit between the WHERE condition and ORDER BY, which is why
            // it is spliced into the middle of this string.
            string sql = "WHERE EMP_WKD_Code = @code " + sqlIntersection + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Lists employees on a rota, with the same company-permission limit as
        /// GetListAllEmployeesForWorkingDayCode.
        /// </summary>
        public List<Employees> GetListAllEmployeesForRotaCode(string code, bool multiRotation)
        {
            Users users = new Users(iTimeSettingsHelper.GetiTimeUserName());
            List<DataParameter> parameterList = new List<DataParameter>();

            parameterList.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            string sqlIntersection = "";
            if (!users.AllEmployees)
            {
                 sqlIntersection = " AND EXISTS (SELECT EMP_CMP_Code FROM [User Permissions] WHERE USP_Code = Employees.EMP_CMP_Code AND USP_Name = @userName AND USP_TYPE = 'CMP') ";
            }

            string sql = "";
            // With multiRotation set, the list widens from the one rota to every rota sharing its
            // parent rota.
            if (multiRotation)
            {
                // Example: rotas R1 and R2 both have parent P. Asking for R1 returns staff on R1
                // and on R2. If R1 has no parent, the subquery yields NULL, the equality fails,
                // and only ROT_Code = @code matches.
                sql = "WHERE EMP_ROT_Code IN (SELECT ROT_Code FROM Rotas WHERE ROT_Code = @code OR ROT_RotationParentRota = (SELECT ROT_RotationParentRota FROM Rotas WHERE ROT_Code = @code)) " + sqlIntersection + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            }
            else
            {
                sql = "WHERE EMP_ROT_Code = @code " + sqlIntersection + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";
            }

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Lists employees of one company whose trainer flag is 'Y', sorted by surname. No
        /// user-permission limit and no left-date test are applied.
        /// </summary>
        public List<Employees> GetListAllTrainersForCompany(string code)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_CMP_Code = @code AND EMP_Trainer = 'Y' ORDER BY EMP_Surname";

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Moves every employee on a child rota of rotaCode, meaning any rota whose parent is
        /// rotaCode, back onto rotaCode itself. Staff already on rotaCode are untouched.
        /// </summary>
        public void AssignAllEmployeesOnRotaToMainRota(string rotaCode)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("rotaCode", rotaCode, DataParameter.ParamDirection.Input));

            string sql = "UPDATE Employees SET EMP_ROT_Code = @rotaCode WHERE EMP_ROT_Code IN (SELECT ROT_Code FROM Rotas WHERE ROT_RotationParentRota = @rotaCode)";
           
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameterList.ToArray());
        }

        /// <summary>
        /// Moves all employees from one rota code to another in a single UPDATE, whatever their
        /// left date.
        /// </summary>
        public void UpdateEmployeesChangeRotaCode(string oldRotaCode, string newRotaCode)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("oldRotaCode", oldRotaCode, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("newRotaCode", newRotaCode, DataParameter.ParamDirection.Input));

            string sql = "UPDATE [Employees] SET EMP_ROT_Code = @newRotaCode WHERE EMP_ROT_Code = @oldRotaCode";
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameterList.ToArray());
        }

        /// <summary>
        /// Lists live employees of one company. When the user lacks all-employee access, the
        /// condition from GetCompanyEmployeeListSQL replaces the plain company filter.
        /// </summary>
        public List<Employees> GetListAllLiveEmployeesByCompany(string company)
        {
            Users users = new Users(iTimeSettingsHelper.GetiTimeUserName());
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            string sql = "";
            // In the restricted branch the @company parameter is still sent, but the WHERE text
            // uses the procedure's condition instead.
            if (!users.AllEmployees)
            {
                sql = "WHERE " + GetCompanyEmployeeListSQL(company) + " AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            }
            else
            {
                // The live test keeps anyone whose left date is empty or not earlier than one day
                // before now. Example: at 10:00, a left date of today at midnight is later than
                // yesterday at 10:00, so that person still counts as live. A left date of
                // yesterday at midnight does not.
                sql = "WHERE EMP_CMP_Code = @company AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            }

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Department version of GetListAllLiveEmployeesByCompany, using
        /// GetDepartmentEmployeeListSQL for restricted users.
        /// </summary>
        public List<Employees> GetListAllLiveEmployeesByDepartment(string department)
        {
            Users users = new Users(iTimeSettingsHelper.GetiTimeUserName());
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("department", department, DataParameter.ParamDirection.Input));

            string sql = "";
            if (!users.AllEmployees)
            {
                sql = "WHERE " + GetDepartmentEmployeeListSQL(department) + " AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            }
            else
            {
                sql = "WHERE EMP_DEP_Code = @department AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            }

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Sub-department version of GetListAllLiveEmployeesByCompany, using
        /// GetSubDepartmentEmployeeListSQL for restricted users.
        /// </summary>
        public List<Employees> GetListAllLiveEmployeesBySubDepartment(string subDepartment)
        {
            Users users = new Users(iTimeSettingsHelper.GetiTimeUserName());
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("subDepartment", subDepartment, DataParameter.ParamDirection.Input));

            string sql = "";
            if (!users.AllEmployees)
            {
                sql = "WHERE " + GetSubDepartmentEmployeeListSQL(subDepartment) + " AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            }
            else
            {
                sql = "WHERE EMP_SUB_DEP_Code = @subDepartment AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            }

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Finds live employees from outside the given company who hold the given status at the
        /// given site, read from the site-status table. No user-permission limit is applied.
        /// </summary>
        public List<Employees> GetListAllLiveAdhocEmployeesByCompanyAndStatusAndSiteCode(string company, string status, string siteCode)
        {
            //Obtain the employees for the module
            var joinParameters = new List<JoinParameters>();
            // Joins Employees to Employee_Site_Status on clock number as a right join, so the
            // site-status rows drive the result.
            joinParameters.Add(new JoinParameters("Employees", "EMP_ClockNumber", "Employee_Site_Status", "ESS_Clock_No", JoinParameters.JoinType.RightJoin));
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("status", status, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Input));
            // The IS NULL branch keeps employees with no company code. If a site-status row has no
            // matching employee, its employee columns are NULL and pass both the company test and
            // the left-date test.
            string sql = "WHERE ESS_SST_Code = @status AND ESS_SIT_Code = @siteCode AND (EMP_CMP_Code <> @company OR EMP_CMP_Code IS NULL) AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            return (List<Employees>)DataLayer.GetDataLayer.GetObjectListJoin<EmployeesDTO>(null, null, sql, joinParameters, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Department version of the ad hoc site-status lookup: it keeps employees whose department
        /// differs from the given one or is empty.
        /// </summary>
        public List<Employees> GetListAllLiveAdhocEmployeesByDepartmentAndStatusAndSiteCode(string department, string status, string siteCode)
        {
                 
            //Obtain the employees for the module
            var joinParameters = new List<JoinParameters>();
            joinParameters.Add(new JoinParameters("Employees", "EMP_ClockNumber", "Employee_Site_Status", "ESS_Clock_No", JoinParameters.JoinType.RightJoin));
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("department", department, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("status", status, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Input));
            string sql = "WHERE ESS_SST_Code = @status AND ESS_SIT_Code = @siteCode AND (EMP_DEP_Code <> @department OR EMP_DEP_Code IS NULL) AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            return (List<Employees>)DataLayer.GetDataLayer.GetObjectListJoin<EmployeesDTO>(null, null, sql, joinParameters, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Sub-department version of the ad hoc site-status lookup: it keeps employees whose
        /// sub-department differs from the given one or is empty.
        /// </summary>
        public List<Employees> GetListAllLiveAdhocEmployeesBySubDepartmentAndStatusAndSiteCode(string subDepartment, string status, string siteCode)
        {
            //Obtain the employees for the module
            var joinParameters = new List<JoinParameters>();
            joinParameters.Add(new JoinParameters("Employees", "EMP_ClockNumber", "Employee_Site_Status", "ESS_Clock_No", JoinParameters.JoinType.RightJoin));
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("subDepartment", subDepartment, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("status", status, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Input));
            string sql = "WHERE ESS_SST_Code = @status AND ESS_SIT_Code = @siteCode AND (EMP_SUB_DEP_Code <> @subDepartment OR EMP_SUB_DEP_Code IS NULL) AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";
            return (List<Employees>)DataLayer.GetDataLayer.GetObjectListJoin<EmployeesDTO>(null, null, sql, joinParameters, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Returns a fixed colour rather than reading one from settings.
        /// </summary>
        public Color GetAdhocGridCellColor()
        {            
            // Red 0, green 0, blue 255 with full opacity, which is pure blue.
            return Color.FromArgb(0, 0, 255);
        }

        /// <summary>
        /// Lists live employees by their cost-centre column with no user-permission limit, unlike
        /// the company, department and sub-department list methods above.
        /// </summary>
        public List<Employees> GetListAllLiveEmployeesByEmployeeCostCentre(string costCentre)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("costCentre", costCentre, DataParameter.ParamDirection.Input));

            // Uses the same one-day grace on the left date as the other live filters.
            string sql = "WHERE EMP_CC_Code = @costCentre AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Lists live employees by department column without the permission branch found in
        /// GetListAllLiveEmployeesByDepartment.
        /// </summary>
        public List<Employees> GetListAllLiveEmployeesByEmployeeDepartment(string department)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("department", department, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_DEP_Code = @department AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Lists live employees by sub-department column without any permission branch.
        /// </summary>
        public List<Employees> GetListAllLiveEmployeesByEmployeeSubDepartment(string subDepartment)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("subDepartment", subDepartment, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_SUB_DEP_Code = @subDepartment AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null))";

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Overwrites one employee's pay-select code. The code chooses which source
        /// GetEmployeeRateByClockNo reads the rate from.
        /// </summary>
        public void UpdateEmployeesPaySelect(int clockNo, string payselect)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("payselect", payselect, DataParameter.ParamDirection.Input));

            string sql = "UPDATE [Employees] SET EMP_Pay_Select = @payselect WHERE EMP_ClockNumber = @clockNo";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameterList.ToArray());
        }

        /// <summary>
        /// Returns true when some other employee already holds this first badge ID. The employee's
        /// own row is excluded, so re-saving an unchanged badge does not count as a clash.
        /// </summary>
        public bool CheckEmployeesBadgeExists(int clockNo, string badgeId)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("badgeId", badgeId, DataParameter.ParamDirection.Input));

            // For an employee not yet saved, pass a clock number that no row has, and every holder
            // of the badge is counted.
            string sql = "WHERE EMP_ClockNumber <> @clockNo AND EMP_Badge_Id = @badgeId";

            if (DataLayer.GetDataLayer.GetCount<EmployeesDTO>(null, sql, null, parameterList.ToArray()) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Raw-badge version of CheckEmployeesBadgeExists, with the same exclusion of the caller's
        /// own clock number.
        /// </summary>
        public bool CheckEmployeesRawBadgeExists(int clockNo, string rawBadgeId)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("rawBadgeId", rawBadgeId, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_ClockNumber <> @clockNo AND EMP_RawBadgeID = @rawBadgeId";

            if (DataLayer.GetDataLayer.GetCount<EmployeesDTO>(null, sql, null, parameterList.ToArray()) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Moves the employee with this badge into a zone, or clears the zone when zoneCode is null
        /// or empty. It then logs the move as a movement record.
        /// </summary>
        public void ChangeZoneByBadgeId(string badgeId, string zoneCode)
        {
            Business.Employees business = GetEmployeeFromBadgeId(badgeId);
            // An unknown badge gives a wrapper without data, and the method then does nothing: no
            // save and no movement.
            if (business.HasData())
            {
                DateTime? newDate = null;
                DateTime? newTime = null;

                // Date and time stay null for an empty zone code, so clearing a zone also clears
                // when it was entered.
                if (zoneCode != null && zoneCode != "")
                {
                    newDate = DateTime.Now.Date;
                }

                if (zoneCode != null && zoneCode != "")
                {
                    // Only the clock time is kept; the date part is fixed at 1 January 1900, with
                    // the day held in EMP_ZON_Date.
                    newTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                }

                // A manual zone change holds no terminal, so the terminal code is blanked and the
                // reader set to the null character.
                business.data.EMP_ZON_Code = zoneCode;
                business.data.EMP_TER_Code = "";
                business.data.EMP_TER_Reader = new char?('\0');
                business.data.EMP_ZON_Date = newDate;
                business.data.EMP_ZON_Time = newTime;
                business.data.Save();

                // Logs the change with an empty terminal code, status 'M' and a null-character
                // reader. It runs after Save, so the employee row is updated before the movement
                // is added.
                MovementRepository.Instance.Add("", zoneCode, business.data.EMP_ClockNumber, badgeId, 'M', '\0');
            }
        }

        /// <summary>
        /// Works out the hourly rate for one employee and slot. Each later step that applies
        /// overwrites the rate from earlier ones. Example: pay select 'C', hourly rate 10 and
        /// cost-centre rate 12 give 12. If the activity is then unpaid, the result is 0 with 'X'. A
        /// sequence with rate 15 then gives 15 while contracted stays 'X'.
        /// </summary>
        public void GetEmployeeRateByClockNo(int clockNo, string costCentre, DateTime shiftDate, string shiftCode,
            string activityCode, int? sequenceId, out decimal rate, out char contracted)
        {
            // The out values start at 0 and the null character, and stay so when the employee is
            // not found.
            rate = default;
            contracted = default;

            Employees employee = new Business.Employees(clockNo);
            if (employee.HasData())
            {
                // The employee's own hourly rate is the base for every pay-select code, and it is
                // kept when no later source applies.
                if (employee.data.EMP_Hourly_Rate != null)
                {
                    rate = employee.data.EMP_Hourly_Rate.Value;
                }

                // Nullable chars are compared as nullable ints, so a null pay select never equals
                // any code and the employee rate stands.
                if ((int?)employee.data.EMP_Pay_Select == (int?)'E' && employee.HasData())
                {
                    if (employee.data.EMP_Hourly_Rate != null)
                    {
                        rate = employee.data.EMP_Hourly_Rate.Value;
                    }
                }

                // The 'C' and 'M' branches need a cost centre, so a blank or whitespace code skips
                // both.
                if (!string.IsNullOrWhiteSpace(costCentre))
                {
                    // 'C' takes the cost centre's rate when that cost centre exists and its rate
                    // is set.
                    if ((int?)employee.data.EMP_Pay_Select == (int?)'C')
                    {
                        CostCentres costCentres = CostCentresRepository.Instance.GetCostCentreForCode(costCentre);
                        if (costCentres.HasData())
                        {
                            if (costCentres.data.CC_Rate != null)
                            {
                                rate = costCentres.data.CC_Rate.Value;
                            }
                        }
                    }

                    // 'M' takes the rate from the employee's link row for this cost centre, when
                    // one exists.
                    if ((int?)employee.data.EMP_Pay_Select == (int?)'M')
                    {
                        Link_EMP2CC old_EMP2CC = Link_EMP2CCRepository.Instance.GetLink_EMP2CCRateForClockCCCode(clockNo, costCentre);
                        if (old_EMP2CC.HasData())
                        {
                            rate = old_EMP2CC.data.ELC_Hourly_Rate;
                        }
                    }
                }

                // 'P' takes the first rate from the pay-rate row for this clock number, shift date
                // and shift code. It does not depend on the cost centre.
                if ((int?)employee.data.EMP_Pay_Select == (int?)'P')
                {
                    Pay_Rates pay_Rate = Pay_RatesRepository.Instance.GetPay_RateForSlot(clockNo, shiftDate, shiftCode);
                    if (pay_Rate.HasData())
                    {
                        rate = pay_Rate.data.PRA_Rate_1;
                    }
                }

                // A blank activity code skips both the activity rate and the unpaid test below.
                if (!string.IsNullOrWhiteSpace(activityCode))
                {
                    Activities activities = ActivitiesRepository.Instance.GetActivitiesForCode(activityCode);
                    if (activities.HasData())
                    {
                        if ((int?)employee.data.EMP_Pay_Select == (int?)'A')
                        {
                            if (activities.data.ACT_Rate != null)
                            {
                                rate = activities.data.ACT_Rate.Value;
                            }
                        }

                        // The rate is zeroed and contracted set to 'X' unless the break flag is
                        // not 'O' and the paid flag is 'Y'. A null paid flag counts as unpaid. A
                        // null break flag counts as not 'O'.
                        if (!((int?)activities.data.ACT_Break != (int?)'O' && ((int?)activities.data.ACT_Paid == (int?)'Y' && activities.data.ACT_Paid != null)))
                        {
                            rate = 0;
                            contracted = 'X';
                        }
                    }
                }

                // A null sequence ID compares as false here, so only positive IDs reach the
                // sequence lookup.
                if (sequenceId > 0)
                {
                    List<Sequences> sequences = SequencesRepository.Instance.GetSequencesByIdAndJobRateType(sequenceId.Value, 'S');

                    if (sequences != null && sequences.Count > 0)
                    {
                        // The first sequence found overrides every earlier rate, including the
                        // zero set for unpaid activities. The contracted flag is left unchanged.
                        rate = sequences[0].data.SEQ_Rate.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Subtracts time from one entitlement field chosen by name, then saves. Example: type "X"
        /// and gridId 2 name the property EMP_X_Entitled2.
        /// </summary>
        public void DeleteToil(int clockNo, int gridId, string type, int time)
        {
            Employees employee = new Employees(clockNo);
            if (employee.HasData())
            {
                // The built name must match a property on the DTO. It is read and written by name
                // through the helper, so it is not checked when the code is built.
                string field = "EMP_" + type + "_Entitled" + gridId;
                // The minutes are taken off as hours: 90 minutes removes 1.5.
                GeneralHelper.SetDynamicProperty(employee.data, field, GeneralHelper.GetDynamicProperty(employee.data, field) - (time / 60f));
                employee.data.Save();
            }
        }

        /// <summary>
        /// Recomputes pot number `pot` for one employee over the current calendar year and stores
        /// it in the column EMP_Current plus that number.
        /// </summary>
        public void UpdateAnnualizedHoursPot(int clockNo, int pot)
        {
            // The year runs from midnight on 1 January to midnight on 31 December, and BETWEEN
            // includes both ends.
            DateTime dateFrom = new DateTime(DateTime.Now.Year, 1, 1);
            DateTime dateTo = new DateTime(DateTime.Now.Year, 12, 31);

            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("dateFrom", dateFrom, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("dateTo", dateTo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("pot", pot, DataParameter.ParamDirection.Input));
            // The pot number goes in twice: as an int to match ACT_POT, and as text to match the
            // one-character reduce flags.
            parameterList.Add(new DataParameter("potFlag", pot.ToString(), DataParameter.ParamDirection.Input));
            // The column name is built from the int, so pot 3 writes EMP_Current3. The total adds
            // activity time for activities in that pot to absence and sick time whose type's
            // reduce flag is 'Y', 'A' or the pot digit, skipping absence type 'H'. UNION ALL keeps
            // both partial sums even when they are equal. If neither part has rows, both sums are
            // NULL and the column becomes NULL.
            string sql = "UPDATE Employees SET EMP_Current" + pot + " = " +
                  "(SELECT SUM(TIMESUM) AS TIMESUM FROM (SELECT SUM(ISNULL(ACR.ACR_Time, 0)) AS TIMESUM " +
                  "FROM [Activity Records] ACR INNER JOIN Activities ACT " +
                  "ON ACT.ACT_Code = ACR.ACR_ACT_Code " +
                  "WHERE ACR.ACR_Clock_No = @clockNo " +
                  "AND ACR.ACR_Shift_Date BETWEEN @dateFrom AND @dateTo " +
                  "AND ACT.ACT_POT = @pot " +
                  "UNION ALL SELECT SUM(ISNULL(ABR.ABR_Time, 0)) AS TIMESUM " +
                  "FROM [Absentee Records] ABR INNER JOIN " +
                  "(SELECT 'Sp' AS ABR_Type, SKP_Code AS ABR_Code FROM [Sick Paid]     WHERE SKP_AnnualizedHoursReduce IN ('Y', 'A', @potFlag) UNION " +
                  "SELECT 'S'  AS ABR_Type, SKT_Code AS ABR_Code FROM [Sick Types]    WHERE SKT_AnnualizedHoursReduce IN ('Y', 'A', @potFlag) UNION " +
                  "SELECT 'Ap' AS ABR_Type, ABP_Code AS ABR_Code FROM [Absence Paid]  WHERE ABP_AnnualizedHoursReduce IN ('Y', 'A', @potFlag) UNION " +
                  "SELECT 'A'  AS ABR_Type, ABT_Code AS ABR_Code FROM [Absence Types] WHERE ABT_AnnualizedHoursReduce IN ('Y', 'A', @potFlag) ) AS ASD ON " +
                  "ASD.ABR_Type = ABR.ABR_Type AND " +
                  "ASD.ABR_Code = ABR.ABR_Code " +
                  "WHERE ABR.ABR_Clock_No = @clockNo " +
                  "AND ABR.ABR_Shift_Date BETWEEN @dateFrom AND @dateTo " +
                  "AND ABR.ABR_Type <> 'H' ) AS ANNUALIZED) " +
                  "WHERE EMP_ClockNumber = @clockNo";
            // The UPDATE and its subqueries are run in a single statement.
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameterList.ToArray());
        }

        /// <summary>
        /// Returns a permission-limited list of employees matching every filled search field as a
        /// prefix, or null when no search field is filled. The type argument alone does not count
        /// as a field.
        /// </summary>
        public List<EmployeesSearch> GetListEmployeeSearch(string personCode, string forename, string surname,
            string payrollNo, string employeeNo, string badgeId1, string badgeId2, string type)
        {
            //Commencing Search Criteria Validation
            if (!string.IsNullOrWhiteSpace(personCode) ||
                !string.IsNullOrWhiteSpace(forename) ||
                !string.IsNullOrWhiteSpace(surname) ||
                !string.IsNullOrWhiteSpace(payrollNo) ||
                !string.IsNullOrWhiteSpace(employeeNo) ||
                !string.IsNullOrWhiteSpace(badgeId1) ||
                !string.IsNullOrWhiteSpace(badgeId2))
            {    
                //Obtain the items for the module
                Users users = new Users(iTimeSettingsHelper.GetiTimeUserName());
                // All eight parameters are always sent, even for the fields whose clauses are left
                // out below.
                List<DataParameter> parameterList = new List<DataParameter>();
                parameterList.Add(new DataParameter("personCode", personCode, DataParameter.ParamDirection.Input));
                parameterList.Add(new DataParameter("forename", forename, DataParameter.ParamDirection.Input));
                parameterList.Add(new DataParameter("surname", surname, DataParameter.ParamDirection.Input));
                parameterList.Add(new DataParameter("payrollNo", payrollNo, DataParameter.ParamDirection.Input));
                parameterList.Add(new DataParameter("employeeNo", employeeNo, DataParameter.ParamDirection.Input));
                parameterList.Add(new DataParameter("badgeId1", badgeId1, DataParameter.ParamDirection.Input));
                parameterList.Add(new DataParameter("badgeId2", badgeId2, DataParameter.ParamDirection.Input));
                parameterList.Add(new DataParameter("username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));                
                
                //Build main SQL

                //Check the users profile for employee access restrictions
                string sql = "SELECT DISTINCT EMP_ClockNumber, EMP_Forename, EMP_Surname, EMP_CMP_Code, CMP_Name, EMP_Payroll_No, EMP_Number, EMP_Badge_Id, EMP_Badge_Id2, EMP_Left_Date, CC_Name, DEP_Name, SDP_Name " +
                    "FROM Employees LEFT JOIN Companies ON EMP_CMP_Code = CMP_Code LEFT JOIN [Cost Centres] ON EMP_CC_Code = CC_Code " +
                    "LEFT JOIN Departments ON EMP_DEP_Code = DEP_Code LEFT JOIN [Sub Departments] ON EMP_SUB_DEP_Code = SDP_Code " +
                    "LEFT JOIN [User Permissions] ON (EMP_CMP_Code = USP_Code OR EMP_DEP_Code = USP_Code OR EMP_CC_Code = USP_Code OR EMP_SUB_DEP_Code = USP_Code OR CAST(EMP_ClockNumber AS VARCHAR(10)) = USP_Code) " +
                    "WHERE EMP_ClockNumber > 0 ";

                //Work out the filter clauses
                string sqlFilter = "";
                // Each filled field adds one AND clause using LIKE value%, so "Sm" matches "Smith"
                // and "Smyth" but not "Assmith". The clock number is converted to text so it can
                // be prefix-matched too.
                if (!string.IsNullOrWhiteSpace(personCode))    { sqlFilter += "AND CONVERT(VARCHAR(10),EMP_ClockNumber) LIKE @personCode + '%' "; }
                if (!string.IsNullOrWhiteSpace(forename))      { sqlFilter += "AND EMP_Forename LIKE @forename + '%' "; }
                if (!string.IsNullOrWhiteSpace(surname))       { sqlFilter += "AND EMP_Surname LIKE @surname + '%' "; }
                if (!string.IsNullOrWhiteSpace(payrollNo))     { sqlFilter += "AND EMP_Payroll_No LIKE @payrollNo + '%' "; }
                if (!string.IsNullOrWhiteSpace(employeeNo))    { sqlFilter += "AND EMP_Number LIKE @employeeNo + '%' "; }
                if (!string.IsNullOrWhiteSpace(badgeId1))      { sqlFilter += "AND EMP_Badge_Id LIKE @badgeId1 + '%' "; }
                if (!string.IsNullOrWhiteSpace(badgeId2))      { sqlFilter += "AND EMP_Badge_Id2 LIKE @badgeId2 + '%' "; }
                // "LIVE" uses the usual one-day grace on the left date.
                if (type == "LIVE") { sqlFilter += "AND ((EMP_Left_Date >= (GetDate() - 1)) Or (EMP_Left_Date Is Null)) "; }
                // "LEFT" keeps only rows with a left date before one day ago. Any other type value
                // adds no left-date filter at all.
                if (type == "LEFT") { sqlFilter += "AND (EMP_Left_Date < (GetDate() - 1)) "; }
                // The permission join matches a permission row on the employee's company,
                // department, cost centre, sub-department or clock number as text. Requiring the
                // user name here keeps employees covered by any of those rows. DISTINCT collapses
                // repeats when several rows match.
                if (users.HasData() && !users.AllEmployees) { sqlFilter += "AND USP_Name = @username "; }
                // Appended last, after every optional filter, because ORDER BY must close the
                // statement.
                string sqlOrderBy = "ORDER BY EMP_Surname ASC, EMP_Forename ASC";            

                //Return the matching employees
                return (List<EmployeesSearch>)DataLayer.GetDataLayer.GetObjectListFromSQL<EmployeesSearchDTO>(null, sql + sqlFilter + sqlOrderBy, null, parameterList.ToArray()).Wrap<EmployeesSearchDTO>();
            }
            else
            {
                // No filled field means no search runs, so callers must handle a null list.
                return null;
            }
        }

        /// <summary>
        /// Sets the self-service flag to 'E' or 'D' for a company's current employees and marks
        /// each as not synced ('N').
        /// </summary>
        public void UpdateEmployeesSSStatusForCompany(string company, bool ssEnabled)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("ssEnabled", ssEnabled ? "E" : "D", DataParameter.ParamDirection.Input));

            // This uses a strictly-later test against one day before now, while most live filters
            // here use greater-or-equal.
            string sql = "UPDATE Employees SET EMP_SS_Employee = @ssEnabled,EMP_SS_Synced = 'N' WHERE EMP_CMP_Code = @company AND (EMP_Left_Date IS NULL OR EMP_Left_Date > DateAdd(dd,-1,GetDate()))";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameterList.ToArray());
        }

        /// <summary>
        /// Counts employees of one company on one rota. Left employees are included, since no
        /// left-date filter applies.
        /// </summary>
        public int GetCompanyEmployeeCountforRota(string rotaCode, string company)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("rotaCode", rotaCode, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_CMP_Code = @company AND EMP_ROT_Code = @rotaCode";

            return DataLayer.GetDataLayer.GetCount<EmployeesDTO>(null, sql, null, parameterList.ToArray());
        }

        /// <summary>
        /// Builds and runs one SQL batch that collects candidate matches into two temp tables. It
        /// returns up to `limit` rows: direct matches, plus every employee sharing a link ID with
        /// any of them.
        /// </summary>
        public List<EmployeeMatch> GetEmployeeMatch(int clockno, int clocknox, string name, bool datechecked, DateTime date, string address, string nino, string sortcode, string account, int limit)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("clocknox", clocknox, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("date", date.Date, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("address", address, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("nino", nino, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("sortcode", sortcode, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("account", account, DataParameter.ParamDirection.Input));
            string sqlWhere = "";
            // A non-zero clocknox switches to an exact clock-number lookup and ignores all other
            // criteria.
            if (clocknox == 0)
            {
                // Name, address, national insurance number, sort code and account are substring
                // matches. Each filled criterion joins the others with AND.
                if (name.Length > 0)
                {
                    sqlWhere = " (EMP.EMP_Forename LIKE '%' + @name + '%' OR EMP.EMP_Forename2 LIKE '%' + @name + '%' OR EMP.EMP_Surname LIKE '%' + @name + '%')";
                }

                // The date-of-birth test applies only when the caller sets datechecked. It
                // compares against date.Date, so any time part is dropped.
                if (datechecked)
                {
                    if (sqlWhere.Length > 0)
                        sqlWhere += " AND";

                    sqlWhere += " EMP.EMP_DOB = @date";
                }

                if (address.Length > 0)
                {
                    if (sqlWhere.Length > 0)
                        sqlWhere += " AND";
                    
                    sqlWhere += " (EMP.EMP_Address1 LIKE '%' + @address + '%' OR EMP.EMP_Address2 LIKE '%' + @address + '%' OR EMP.EMP_Address3 LIKE '%' + @address + '%' OR EMP.EMP_Address4 LIKE '%' + @address + '%' OR EMP.EMP_Postcode LIKE '%' + @address + '%')";
                }

                if (nino.Length > 0)
                {
                    if (sqlWhere.Length > 0)
                        sqlWhere += " AND";

                    sqlWhere += " EMP.EMP_Nat_Ins_No LIKE '%' + @nino + '%'";
                }

                if (sortcode.Length > 0)
                {
                    if (sqlWhere.Length > 0)
                        sqlWhere += " AND";

                    sqlWhere += " BNK.BNK_SortCode LIKE '%' + @sortcode + '%'";
                }

                if (account.Length > 0)
                {
                    if (sqlWhere.Length > 0)
                        sqlWhere += " AND";

                    sqlWhere += " BNK.BNK_AccountNo LIKE '%' + @account + '%'";
                }
            }
            else
            {
                // With every criterion empty and datechecked false, sqlWhere stays empty and the
                // criteria SELECT is left out below.
                sqlWhere = "EMP_ClockNumber = @clocknox";
            }
            // Template for both temp tables. Its thirteen columns must line up by position with
            // the thirteen names in sqlexec2, because the INSERTs list no target columns.
            string sqlexec1 =
            "CREATE TABLE #{MatTableName} " +
            "(MAT_EmpID          INTEGER, " +
            "MAT_ClockNumber    INTEGER, " +
            "MAT_BadgeID        VARCHAR(12), " +
            "MAT_Forename1      VARCHAR(50), " +
            "MAT_Forename2      VARCHAR(50), " +
            "MAT_Surname        VARCHAR(50), " +
            "MAT_CMP_Code       CHAR(5), " +
            "MAT_CMP_Name       VARCHAR(50), " +
            "MAT_NIN            VARCHAR(20), " +
            "MAT_WPN            VARCHAR(20), " +
            "MAT_BankSortCode   VARCHAR(10), " +
            "MAT_BankAccountNo  VARCHAR(20), " +
            "MAT_LeavingDate    datetime); \n";

            // Column list shared by every SELECT in the batch, in the same order as the temp-table
            // columns.
            string sqlexec2 =
         "LEMP_EMP_ID, EMP_ClockNumber, EMP_Badge_Id, EMP_Forename, EMP_Forename2, EMP_Surname, EMP_CMP_Code, CMP_Name, EMP_Nat_Ins_No, EMP_Permit_No, BNK_SortCode, BNK_AccountNo, EMP_Left_Date";

            // NOCOUNT suppresses the row-count messages from the CREATE and INSERT statements, so
            // the batch's final SELECT carries the matches. Both tables come from one template
            // with different names.
            string sql =
                "SET NOCOUNT ON \n"
              + sqlexec1.Replace("{MatTableName}", "tmpMatches1") + "\n"
              + sqlexec1.Replace("{MatTableName}", "tmpMatches2");

            // The first table collects: criteria matches, employees whose link ID equals clockno,
            // and the clockno employee itself. UNION removes repeats between these parts.
            sql += "INSERT INTO #tmpMatches1 \n";

            // The criteria SELECT and its trailing UNION are added together, so the link-ID SELECT
            // that follows is always valid on its own.
            if (sqlWhere.Length > 0)
            {
                string sql1 = "SELECT " + sqlexec2 + "\nFROM Employees EMP \nLEFT OUTER JOIN Companies CMP ON CMP.CMP_Code = EMP.EMP_CMP_Code \nLEFT OUTER JOIN [Bank Details] BNK ON BNK.BNK_Clock_No = EMP.EMP_ClockNumber \nLEFT OUTER JOIN Link_EMP2EMP LEMP ON LEMP.LEMP_EMP_ClockNumber = EMP.EMP_ClockNumber \nWHERE (" + sqlWhere + ") \n";
                sql += sql1;
                sql += "UNION \n";
            }

            sql += "SELECT " + sqlexec2 + " " +
               "\nFROM Employees EMP \n" +
               "LEFT OUTER JOIN Companies CMP ON CMP.CMP_Code = EMP.EMP_CMP_Code \n" +
               "LEFT OUTER JOIN Link_Emp2Emp LEMP ON LEMP.LEMP_EMP_ClockNumber = EMP.EMP_ClockNumber \n" +
               "LEFT OUTER JOIN [Bank Details] BNK ON BNK.BNK_Clock_No = EMP.EMP_ClockNumber \n" +
               "WHERE LEMP.LEMP_EMP_ID = @clockno \n";

            // Example: with clockno 100, employee 100 itself is added even if it has no link row.
            // A clockno of 0 skips this step.
            if (clockno > 0)
            {
                sql += "UNION \n" +
                           "SELECT " + sqlexec2 + " \n" +
                           "FROM Employees EMP \n" +
                           "LEFT OUTER JOIN Companies CMP ON CMP.CMP_Code = EMP.EMP_CMP_Code \n" +
                           "LEFT OUTER JOIN Link_Emp2Emp LEMP ON LEMP.LEMP_EMP_ClockNumber = EMP.EMP_ClockNumber \n" +
                           "LEFT OUTER JOIN [Bank Details] BNK ON BNK.BNK_Clock_No = EMP.EMP_ClockNumber \n" +
                           "WHERE EMP_ClockNumber = @clockno \n";
            }

            // The second table widens the search: every employee whose link ID equals a non-null
            // link ID found in the first table. Employees linked to any match are pulled in this
            // way.
            sql += "INSERT INTO #tmpMatches2 \n" +
                      "SELECT " + sqlexec2 + " " +
                   "\nFROM Employees EMP \n" +
                   "LEFT OUTER JOIN Companies CMP ON CMP.CMP_Code = EMP.EMP_CMP_Code \n" +
                   "LEFT OUTER JOIN Link_Emp2Emp LEMP ON LEMP.LEMP_EMP_ClockNumber = EMP.EMP_ClockNumber \n" +
                   "LEFT OUTER JOIN [Bank Details] BNK ON BNK.BNK_Clock_No = EMP.EMP_ClockNumber \n" +
                   "INNER JOIN  #tmpMatches1 T1 ON T1.MAT_EmpID = LEMP.LEMP_EMP_ID AND T1.MAT_EmpID IS NOT NULL \n";

            // TOP takes the limit as literal text. The union of both tables drops rows that appear
            // in both.
            sql += "SELECT TOP " + limit.ToString() + " * FROM (SELECT * FROM #tmpMatches1 \nUNION \nSELECT * FROM #tmpMatches2) MATCHES \n";
            
            // The temp tables are dropped inside the same batch, and NOCOUNT is switched back off.
            sql += "DROP TABLE #tmpMatches1 \nDROP TABLE #tmpMatches2 \nSET NOCOUNT OFF";

            return (List<EmployeeMatch>)DataLayer.GetDataLayer.GetObjectListFromSQL<EmployeeMatchDTO>(null, sql, null, parameterList.ToArray()).Wrap<EmployeeMatchDTO>();

        }

        /// <summary>
        /// Links one clock number to another through a stored procedure. EmployeeContraints holds
        /// the conflict checks.
        /// </summary>
        public void LinkEmployees(int clocktolink, int linktoclock)
        {
            DataParameter[] parameter = new DataParameter[]
            {
                new DataParameter("@clockNoToBeLinked", clocktolink, DataParameter.ParamDirection.Input),
                new DataParameter("@clockNoToLinkTo", linktoclock, DataParameter.ParamDirection.Input)                
            };
            DataLayer.GetDataLayer.ExecuteStoredProcedure("it5_LinkEmployees", parameter);            
        }

        /// <summary>
        /// Checks a pair of employees for cost-centre clashes, shows a message box for the first
        /// clash found, and returns true when the match must be cancelled. It returns false when no
        /// clash is found.
        /// </summary>
        public bool EmployeeContraints(int clockno, int matchno)
        {
            int id, otherId;
            string errorMessage = "";
            string caption = LanguageHelper.Get("Match cancelled");
            bool result = false;

            // Two passes swap the roles of the two clock numbers. Each phase query only returns
            // rows when its first clock number is the smaller, so between the two passes the
            // smaller number is always tried first.
            for (int i = 0; i < 2; i++)
            {
                id = i == 0 ? clockno : matchno;
                otherId = i == 0 ? matchno : clockno;

                // The checks run in order and the first hit ends both the else chain and the loop,
                // so only one message is shown.
                if (CheckMatchedEmployeePhase1(id, otherId).Count > 0)
                {
                    errorMessage = LanguageHelper.Get("Selected employee default Timesheets cannot be the same!");
                    break;
                }
                else if (CheckMatchedEmployeePhase2(id, otherId).Count > 0)
                {
                    errorMessage = LanguageHelper.Get("Selected employee linked Timesheets cannot be the same!");
                    break;
                }
                else if (CheckMatchedEmployeePhase3(id, otherId).Count > 0)
                {
                    errorMessage = LanguageHelper.Get("Employee default Timesheet is being linked by Matched Employee!");
                    break;
                }
            }

            // The dialog is shown from this repository method itself, so calling it blocks until
            // the user dismisses the box.
            if (errorMessage.Length > 0)
            {
                MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns a row when clock1 is live, clock1 is lower than clock2, and both have the same
        /// default cost centre on the employee row.
        /// </summary>
        private List<EmployeeMatch> CheckMatchedEmployeePhase1(int clock1, int clock2)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clock1", clock1, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("clock2", clock2, DataParameter.ParamDirection.Input));

            // t2 holds clock1's own row and clock2's row. The condition t1.EMP_ClockNumber <
            // t2.EMP_ClockNumber rules out clock1 pairing with itself. Example: clock1 5 and
            // clock2 9, both on cost centre A, give one row; clock1 9 and clock2 5 give none.
            string sql = "SELECT t1.EMP_ClockNumber " +
                    "FROM Employees t1 " +
                    "JOIN (SELECT EMP_ClockNumber, EMP_CC_Code FROM Employees " +
                    "WHERE EMP_ClockNumber = @clock1 " +
                    "AND ((EMP_Left_Date >= (GetDate() - 1)) OR (EMP_Left_Date IS NULL)) " +
                    "UNION " +
                    "SELECT EMP_ClockNumber, EMP_CC_Code FROM Employees WHERE EMP_ClockNumber = @clock2 ) t2 " +
                    "ON t2.EMP_CC_Code IN (t1.EMP_CC_Code, t1.EMP_CC_Code) " +
                    "AND t1.EMP_ClockNumber < t2.EMP_ClockNumber " +
                    "AND t1.EMP_ClockNumber = @clock1 " +
                    "AND ((EMP_Left_Date >= (GetDate() - 1)) OR (EMP_Left_Date IS NULL))";

            return (List<EmployeeMatch>)DataLayer.GetDataLayer.GetObjectListFromSQL<EmployeeMatchDTO>(null, sql, null, parameterList.ToArray()).Wrap<EmployeeMatchDTO>();
        }


        /// <summary>
        /// Same test as phase 1, but over linked cost-centre rows instead of the employee's default
        /// one. Only clock1's links still current by leave date take part.
        /// </summary>
        private List<EmployeeMatch> CheckMatchedEmployeePhase2(int clock1, int clock2)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clock1", clock1, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("clock2", clock2, DataParameter.ParamDirection.Input));

            // The leave date in the last line refers to t1, the only source here that has that
            // column.
            string sql = "SELECT t1.EMP_ClockNumber " +
                    "FROM Link_EMP2CC t1 " +
                    "JOIN(SELECT EMP_ClockNumber, CC_Code FROM Link_EMP2CC WHERE EMP_ClockNumber = @clock1 " +
                    "AND((ELC_Leave_Date >= (GetDate() - 1)) OR(ELC_Leave_Date IS NULL)) " +
                    "UNION " +
                    "SELECT EMP_ClockNumber, CC_Code FROM Link_EMP2CC WHERE EMP_ClockNumber = @clock2) t2 " +
                    "ON t2.CC_Code IN (t1.CC_Code, t1.CC_Code) " +
                    "AND t1.EMP_ClockNumber < t2.EMP_ClockNumber " +
                    "AND t1.EMP_ClockNumber = @clock1 " +
                    "AND((ELC_Leave_Date >= (GetDate() - 1)) OR(ELC_Leave_Date IS NULL))";


            return (List<EmployeeMatch>)DataLayer.GetDataLayer.GetObjectListFromSQL<EmployeeMatchDTO>(null, sql, null, parameterList.ToArray()).Wrap<EmployeeMatchDTO>();
        }


        /// <summary>
        /// Returns a row when clock1's default cost centre equals one of clock2's linked cost
        /// centres, with clock1 live and lower than clock2.
        /// </summary>
        private List<EmployeeMatch> CheckMatchedEmployeePhase3(int clock1, int clock2)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clock1", clock1, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("clock2", clock2, DataParameter.ParamDirection.Input));

            // The UNION takes its column names from its first SELECT, so clock2's linked CC_Code
            // appears in t2 as EMP_CC_Code.
            string sql = "SELECT t1.EMP_ClockNumber " +
                    "FROM Employees t1 " +
                    "JOIN(SELECT EMP_ClockNumber, EMP_CC_Code FROM Employees WHERE EMP_ClockNumber = @clock1 " +
                    "AND((EMP_Left_Date >= (GetDate() - 1)) OR(EMP_Left_Date IS NULL)) " +
                    "UNION " +
                    "SELECT EMP_ClockNumber, CC_Code FROM Link_EMP2CC WHERE EMP_ClockNumber = @clock2) t2 " +
                    "ON t2.EMP_CC_Code IN (t1.EMP_CC_Code, t1.EMP_CC_Code) " +
                    "AND t1.EMP_ClockNumber < t2.EMP_ClockNumber " +
                    "AND t1.EMP_ClockNumber = @clock1 " +
                    "AND((EMP_Left_Date >= (GetDate() - 1)) OR(EMP_Left_Date IS NULL))";

            return (List<EmployeeMatch>)DataLayer.GetDataLayer.GetObjectListFromSQL<EmployeeMatchDTO>(null, sql, null, parameterList.ToArray()).Wrap<EmployeeMatchDTO>();
        }

        /// <summary>
        /// Lists all employees with a terminal group code, sorted by clock number. Rows whose code
        /// is NULL or empty are both excluded by the &lt;&gt; '' test.
        /// </summary>
        public List<Employees> GetListAllEmployeesWithTerminalGroup()
        {
            string sql = "WHERE EMP_TEG_Code <> '' ORDER BY EMP_ClockNumber ASC";

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null).Wrap<EmployeesDTO>();
        }


        /// <summary>
        /// Organisation version of GetCompanyEmployeeListSQL. It takes an integer organisation ID,
        /// and GetListAllCoreEmployeesByType calls it with 0 for the ROOT case.
        /// </summary>
        public string GetOrganisationEmployeeListSQL(int ORGid)
        {
            string sql = new string(' ', 8000);
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("ORGid", ORGid, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("Sql", sql, DataParameter.ParamDirection.InputOutput));
            return DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_Organisation_Employees", parameterList.ToArray())[0].Value.ToString();
        }

        /// <summary>
        /// Company-group version of GetCompanyEmployeeListSQL, keyed by an integer group ID.
        /// </summary>
        public string GetCompanyGroupEmployeeListSQL(int CGRid)
        {
            string sql = new string(' ', 8000);
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("Username", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("CGRid", CGRid, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("Sql", sql, DataParameter.ParamDirection.InputOutput));
            return DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_user_CompanyGroup_Employees", parameterList.ToArray())[0].Value.ToString();
        }

        /// <summary>
        /// Lists core employee data for one level of the organisation tree, named by type as ROOT,
        /// ORG, CGR, CMP, DEP, SDP or CC. The user's permissions decide between the procedure-built
        /// condition and a direct filter.
        /// </summary>
        public List<EmployeesCore> GetListAllCoreEmployeesByType(string type, string value, bool includeLeft)
        {
            Users users = new Users(iTimeSettingsHelper.GetiTimeUserName());
            string sql = "";
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("value", value, DataParameter.ParamDirection.Input));

            //Sort the main permission block sql
            if (type == "ROOT")
            {
                // Every branch ends in a WHERE clause, using WHERE 1=1 where nothing else applies,
                // so the optional left-date AND and the ORDER BY below can be appended after it.
                if (!users.AllEmployees)
                {
                    // The ROOT level asks the organisation procedure for ID 0 to get the user's
                    // permitted employees.
                    sql = "WHERE " + GetOrganisationEmployeeListSQL(0);
                }
                else
                {
                    // Users with all-employee access at ROOT get every employee, limited only by
                    // the optional left-date test.
                    sql = "WHERE 1=1";
                }                               
            }

            if (type == "ORG")
            {
                if (!users.AllEmployees)
                {
                    // ORG and CGR read value as an integer ID, so a non-numeric value makes
                    // Convert.ToInt32 throw before any query runs.
                    sql = "WHERE " + GetOrganisationEmployeeListSQL(Convert.ToInt32(value));
                }
                else
                {
                    //Organisations are not  directly associated to companies - we must select all companies assigned to the group that is assigned to the main organisation
                    sql = "INNER JOIN Link_CMP2CGR L1 ON L1.LC2CGR_CMP_Code = Employees.EMP_CMP_Code INNER JOIN Link_ORG2CGR L2 ON L2.LO2C_CGR_ID = L1.LC2CGR_CGR_ID AND L2.LO2C_ORG_ID = @value WHERE 1=1";
                }                
            }

            // CGR without restriction keeps employees whose company is in the company group given
            // by value.
            if (type == "CGR")
            {
                if (!users.AllEmployees)
                {
                    sql = "WHERE " + GetCompanyGroupEmployeeListSQL(Convert.ToInt32(value));
                }
                else
                {                    
                    // The join lets only companies linked to the given company group through, and
                    // the trailing WHERE 1=1 gives later clauses a WHERE to attach to.
                    sql = "INNER JOIN Link_CMP2CGR L1 ON L1.LC2CGR_CMP_Code = Employees.EMP_CMP_Code AND L1.LC2CGR_CGR_ID = @value WHERE 1=1";
                }                
            }            

            // CMP, DEP, SDP and CC follow one pattern: the permission procedure's condition for
            // restricted users, or a plain column filter on @value otherwise.
            if (type == "CMP")
            {
                if (!users.AllEmployees)
                {
                    sql = "WHERE " + GetCompanyEmployeeListSQL(value);
                }
                else
                {
                    sql = "WHERE EMP_CMP_Code = @value";
                }
            }

            if (type == "DEP")
            {
                if (!users.AllEmployees)
                {
                    sql = "WHERE " + GetDepartmentEmployeeListSQL(value);
                }
                else
                {
                    sql = "WHERE EMP_DEP_Code = @value";
                }
            }

            if (type == "SDP")
            {
                if (!users.AllEmployees)
                {
                    sql = "WHERE " + GetSubDepartmentEmployeeListSQL(value);
                }
                else
                {
                    sql = "WHERE EMP_SUB_DEP_Code = @value";
                }
            }

            if (type == "CC")
            {
                if (!users.AllEmployees)
                {
                    sql = "WHERE " + GetCostCentreEmployeeListSQL(value);
                }
                else
                {
                    sql = "WHERE EMP_CC_Code = @value";
                }
            }

            // With includeLeft false, the usual one-day grace on the left date is added. With it
            // true, leavers are listed as well.
            if (!includeLeft)
            {
                sql = sql + " AND ((EMP_Left_Date >= (GetDate() - 1)) OR (EMP_Left_Date IS NULL))";
            }


            // The sort is appended last, after the optional left-date clause.
            sql = sql + " ORDER BY EMP_Surname ASC, EMP_Forename ASC";


            return (List<EmployeesCore>)DataLayer.GetDataLayer.GetObjectList<EmployeesCoreDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesCoreDTO>();
        }

        /// <summary>
        /// Sets one employee's access-profile code.
        /// </summary>
        public void UpdateEmployeesAccessProfile(int clockNo, string accessProfile)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("accessProfile", accessProfile, DataParameter.ParamDirection.Input));
         
            string sql = "UPDATE [Employees] SET EMP_ACP_code = @accessProfile WHERE EMP_ClockNumber = @clockNo";
            
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameterList.ToArray());
        }

        /// <summary>
        /// Returns true when the employee has an access profile set. Otherwise it checks for
        /// type-'A' access exception schedules for this clock number.
        /// </summary>
        public bool HasAccessControl(int clockNo)
        {
            Employees employee = new Employees(clockNo);
            // A blank or whitespace profile code counts as none, and the check falls through to
            // the schedules.
            if (employee.HasData() && !string.IsNullOrWhiteSpace(employee.data.EMP_ACP_Code))
            {
                return true;
            }

            // Exception schedules are looked up by person type Employee and clock number, and any
            // one found is enough.
            List<Person_Access_Exceptions_Schedules> schedules = Person_Access_Exceptions_SchedulesRepository.Instance.GetListAllForPersonTypeAndClockNumber(PersonType.Employee, clockNo, 'A');
            return schedules != null && schedules.Count > 0;
        }

        /// <summary>
        /// Returns true when any access level reachable by the employee has training enabled. A
        /// level counts if it comes through the employee's access profile or through a type-'A'
        /// access exception on the linked Person record.
        /// </summary>
        public bool HasAccessControlTraining(int clockNo)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("personId", 1, DataParameter.ParamDirection.Input));

            // The first SELECT follows the profile's levels; the second follows Person exceptions
            // filtered by the fixed person-type value. UNION merges the two paths.
            string sql = "SELECT EMP_ClockNumber FROM Employees " +
                          "INNER JOIN Access_Profile_Levels ON Access_Profile_Levels.APL_ACP_Code = Employees.EMP_ACP_Code " +
                          "INNER JOIN [Access Levels] ON [Access Levels].ACS_Code = Access_Profile_Levels.APL_ACS_Code " +
                          "WHERE EMP_ClockNumber = @clockNo AND ACS_EnableTraining = 1 " +
                          "UNION " +
                          "SELECT EMP_ClockNumber FROM Employees " +
                          "INNER JOIN Person ON Person.PER_ClockNumber = Employees.EMP_ClockNumber " +
                          "INNER JOIN Person_Access_Exceptions ON Person_Access_Exceptions.PAE_PER_Id = Person.PER_Id " +
                          "INNER JOIN [Access Levels] ON [Access Levels].ACS_Code = Person_Access_Exceptions.PAE_ACS_Code " +
                          "WHERE EMP_ClockNumber = @clockNo AND PER_PET_Id = @personId AND PAE_Type = 'A' AND ACS_EnableTraining = 1";

            // More than zero rows from either path means training access.
            return DataLayer.GetDataLayer.GetCount<EmployeesCoreDTO>(null, sql, null, parameterList.ToArray()) > 0;
        }

        /// <summary>
        /// Renames an access-profile code across every employee that uses it, from key to code.
        /// </summary>
        public void UpdateEmployeesChangeAccessProfileCode(string key, string code)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("key", key, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            string sql = "UPDATE [Employees] SET EMP_ACP_Code = @code WHERE EMP_ACP_Code = @key";
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameterList.ToArray());
        }

        /// <summary>
        /// Returns true when any row has this clock number, whether the employee has left or not.
        /// </summary>
        public bool CheckIsEmployee(int clockNo)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_ClockNumber = @clockNo";

            if (DataLayer.GetDataLayer.GetCount<EmployeesDTO>(null, sql, null, parameterList.ToArray()) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Records an access event for one employee. The employee's zone, terminal and reader are
        /// saved first, then a movement record is written. The badge may be swapped for the
        /// employee's stored one, and the caller sees this through ref.
        /// </summary>
        public void ProcessEmployeeAccessEvent(string terminalCode, int pin, ref string badgeId, string zone, int reader, int reason, DateTime date, char status)
        {           
            Employees employees = new Employees(pin);

            EmployeesDTO employeesDTO = employees.data;

            // An unknown clock number throws before anything is saved or logged.
            if (employeesDTO == null)
                throw new ApplicationException(string.Format("No employee found for clock number: {0}", pin));

            // The reader is stored as one character: the first character of its decimal text.
            // Reader 7 gives '7', and reader 12 also gives '1'.
            char readerChar = Convert.ToString(reader).ToCharArray()[0];

            employeesDTO.EMP_ZON_Code = zone;
            employeesDTO.EMP_TER_Code = terminalCode;
            employeesDTO.EMP_TER_Reader = readerChar;
            employeesDTO.EMP_ZON_Date = new DateTime(date.Year, date.Month, date.Day);
            employeesDTO.EMP_ZON_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);

            // The employee row is saved before the movement is built, so a failure while writing
            // the movement still leaves the zone update in place.
            employees.SaveRecord();

            decimal number;

            // Parsing as a decimal lets zero-padded badges such as "0000" count as zero.
            bool isNumber = decimal.TryParse(badgeId, out number);

            // An empty, non-numeric or zero badge is replaced by the employee's first badge ID.
            // Example: "A12" or "0000" becomes the stored badge, while "1234" is kept.
            badgeId = (string.IsNullOrEmpty(badgeId) || !isNumber || (isNumber && number == 0)) ? employeesDTO.EMP_Badge_Id : badgeId;

            // The movement splits the event time in two: the event day, and its clock time on the
            // fixed 1900 base date. The logged date and time are taken from the current clock in
            // the same way.
            Movement movement = new Movement();

            MovementDTO movementDTO = movement.data;

            movementDTO.MOV_TER_Code = terminalCode;
            movementDTO.MOV_ZON_Code = zone;
            movementDTO.MOV_Clock_No = pin;
            movementDTO.MOV_Badge_Id = badgeId;
            movementDTO.MOV_Status = status;
            movementDTO.MOV_Reader = readerChar;
            movementDTO.MOV_Date = new DateTime(date.Year, date.Month, date.Day);
            movementDTO.MOV_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);
            movementDTO.MOV_MVR_Code = reason.ToString();
            // The logged pair records when this code ran, while MOV_Date and MOV_Time record when
            // the event happened.
            movementDTO.MOV_Logged_Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            movementDTO.MOV_Logged_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            movement.SaveRecord();
        }

        /// <summary>
        /// Lists current employees of one terminal group, sorted by clock number.
        /// </summary>
        public List<Employees> GetListAllEmployeesByTerminalGroup(string terminalGroup)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("terminalGroup", terminalGroup, DataParameter.ParamDirection.Input));

            // Here the left date is compared with today's date as text in style 23 (yyyy-mm-dd).
            // Someone whose left date was yesterday is already excluded, unlike the one-day grace
            // used elsewhere.
            string sql = "WHERE EMP_TEG_Code = @terminalGroup AND ((EMP_Left_Date >= CONVERT(varchar, getdate(), 23)  Or EMP_Left_Date Is Null))  ORDER BY EMP_ClockNumber ASC";

            return (List<Employees>)DataLayer.GetDataLayer.GetObjectList<EmployeesDTO>(null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Loads one employee by clock number through a WHERE fragment, the same query as
        /// GetEmployeeFromClockNumber.
        /// </summary>
        public Employees GetListUpdatedEmployees(int clockNumber)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("clockNo", clockNumber, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_ClockNumber = @clockNo";

            return (Employees)DataLayer.GetDataLayer.GetObject<EmployeesDTO>(null, null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }

        /// <summary>
        /// Looks up one employee by exact match on the raw badge column.
        /// </summary>
        public Employees GetEmployeeFromRawBadgeId(string badgeId)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("badgeId", badgeId, DataParameter.ParamDirection.Input));

            string sql = "WHERE EMP_RawBadgeID = @badgeId";

            return (Employees)DataLayer.GetDataLayer.GetObject<EmployeesDTO>(null, null, null, sql, null, parameterList.ToArray()).Wrap<EmployeesDTO>();
        }        

        /// <summary>
        /// Returns true only when the employee exists and the supervisor flag is 'Y'. A null flag
        /// or a missing employee gives false.
        /// </summary>
        public bool CheckIsSupervisor(int clockNo)
        {
            Employees employee = new Employees(clockNo);
            if (employee.HasData())
            {
                if ((int?)employee.data.EMP_Is_Sup == (int?)'Y') { return true; };
            }

            return false;
        }

        /// <summary>
        /// Returns the shift rows the stored procedure reports for one employee and day.
        /// </summary>
        public List<isys_itime_GetEmployeeShift> GetEmployeeShift(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("ClockNo", clockNo, DataParameter.ParamDirection.Input));
            // The date is truncated, so a time part in shiftDate does not reach the procedure.
            parameterList.Add(new DataParameter("Date", shiftDate.Date, DataParameter.ParamDirection.Input));
            return (List<isys_itime_GetEmployeeShift>)DataLayer.GetDataLayer.GetListUsingStoredProcedure<isys_itime_GetEmployeeShiftDTO>("welrobex_itime_GetEmployeeShift", parameterList.ToArray()).Wrap<isys_itime_GetEmployeeShiftDTO>();
        }

        /// <summary>
        /// Returns the employee's organisation fields, cost centre, rota and working-day details
        /// for one shift date.
        /// </summary>
        public List<welrobex_itdvx_EmployeeDetails_Get> Get_EmployeeDetails(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("@empClockNumber", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("@shiftDate", shiftDate, DataParameter.ParamDirection.Input));
            // The working-day code comes from the daily record when one exists for that date,
            // otherwise from the rota day. That day is (days from ROT_Date to the shift date,
            // modulo ROT_Days) + 1. Example: 10 days after ROT_Date on a 7-day rota gives 10 % 7 =
            // 3, so day 4. A shift date before ROT_Date gives a negative remainder and no rota
            // day.
            string sql = @" SELECT  
        EMP_CMP_Code,
EMP_DEP_Code,
EMP_SUB_DEP_Code,
EMP_Surname,
EMP_Forename ,
EMP_Shift_Date,
EMP_Clocked_In ,
CC_Code,
CC_Name ,
EMP_ROT_Code,
ROT_IsRSASiteRota ,
wrd.WRD_No,
wkd.WKD_Start, 
 wkd.WKD_Finish ,
wrd.SHIFTCODE AS WKD_Code,
wkd.WKD_Name AS WKD_Name  
FROM Employees emp
LEFT JOIN[Cost Centres] cc ON cc.CC_Code = emp.EMP_CC_Code
LEFT JOIN[Rotas] rot ON rot.ROT_Code = emp.EMP_ROT_Code 
LEFT JOIN
(
SELECT 
EMP_ClockNumber,
       ROT_Code,
       ISNULL(DYR_WKD_Code, WRD_Shift) AS SHIFTCODE,
      WRD_No, 
       WRD_Shift
FROM Employees emp2
LEFT JOIN [Daily Records] dyr2 ON dyr2.DYR_Clock_No = emp2.EMP_ClockNumber 
                             AND dyr2.DYR_Shift_Date = 
 @shiftDate 
LEFT JOIN [Rotas] rot2 ON rot2.ROT_Code = emp2.EMP_ROT_Code
LEFT JOIN [Working Rota Days] wrd2 ON wrd2.WRD_ROT_Code = rot2.ROT_Code 
                                 AND wrd2.WRD_No = ((DATEDIFF(dd, rot2.ROT_Date, 
 @shiftDate 
) % (rot2.ROT_Days)) + 1)
) wrd ON wrd.EMP_ClockNumber = emp.EMP_ClockNumber
LEFT JOIN[Working Days] wkd ON wkd.WKD_Code = wrd.SHIFTCODE 
WHERE emp.EMP_ClockNumber = @empClockNumber";

            // The rows come from the inline SQL above, read through the DTO type and wrapped.
            return (List<welrobex_itdvx_EmployeeDetails_Get>)DataLayer.GetDataLayer.GetObjectListFromSQL<welrobex_itdvx_EmployeeDetails_Get_DTO>(null, sql, null, parameterList.ToArray()).Wrap<welrobex_itdvx_EmployeeDetails_Get_DTO>();
        }

        /// <summary>
        /// Static helper that gets its SqlConnection from JobsRepository under the connection name
        /// "DatabaseConnection". It does not use the shared DataLayer.
        /// </summary>
        public static SqlConnection getConnection()
        {
            return JobsRepository.getConnection("DatabaseConnection");
        }

        public void ClearDayMS(int clockumber, DateTime shiftdate)
        {
            // The shift date is sent as yyyyMMdd text rather than as a DateTime, so any time part
            // is dropped.
            DataParameter[] parameter = new DataParameter[]
            {
                new DataParameter("@Clear_ClockNo", clockumber, DataParameter.ParamDirection.Input),
                new DataParameter("@Clear_ShiftDate", shiftdate.ToString("yyyyMMdd"), DataParameter.ParamDirection.Input),
            };

            // Clears the day first. The shift records are updated afterwards with an empty third
            // argument, so the update sees the cleared day.
            DataLayer.GetDataLayer.ExecuteStoredProcedure("welrobex_itime_MS_ClearDay", parameter);
            welrobex_itime_MS_UpdateShiftRecordsRepository.Instance.UpdateShiftRecordsMS(clockumber, shiftdate, "");
        }

        /// <summary>
        /// Returns department and sub-department details from a stored procedure. The clock number,
        /// 0 when omitted, is sent together with the current user name.
        /// </summary>
        public List<EmployeeDeptSDeptDetails> GetEmp_Dept_SDept_Details(int clockNo = 0)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("@EmpClockNumber", clockNo, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("@UserName", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            return (List<EmployeeDeptSDeptDetails>)DataLayer.GetDataLayer.GetListUsingStoredProcedure<EmployeeDeptSDeptDetailsDTO>("welrobex_itime_GetEmp_Dept_SDept_Details", parameterList.ToArray()).Wrap<EmployeeDeptSDeptDetailsDTO>();
        }

        /// <summary>
        /// Lists an employee with locker dates. The outer join still returns the employee, with a
        /// null date, when no locker row exists, and returns one row for each locker row found.
        /// </summary>
        public List<welrobex_Locker_GetLockEmp> GetLockerEmp(int empClockNumber)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("@EmpClockNumber", empClockNumber, DataParameter.ParamDirection.Input));
            string sql = "";
            sql = " SELECT EMP_ClockNumber, LOK_DATE" +
                " FROM Employees" +
                " LEFT OUTER JOIN Locker ON LOK_ClockNo = EMP_ClockNumber" +
                " WHERE EMP_ClockNumber = @EmpClockNumber";
            return (List<welrobex_Locker_GetLockEmp>)DataLayer.GetDataLayer.GetObjectListFromSQL<EmpLokerDTO>(null, sql, null, parameterList.ToArray()).Wrap<EmpLokerDTO>();
        }

        /// <summary>
        /// Returns absence records for one employee in a date range, with both ends truncated to
        /// whole days before the procedure runs.
        /// </summary>
        public List<welrobexGetEmp_ABS_ABQ> GetEmp_ABS_ABQ(int clockno, DateTime dateFrom, DateTime dateTo)
        {
            List<DataParameter> parameterList = new List<DataParameter>();
            parameterList.Add(new DataParameter("@EmpClockNumber", clockno, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("@ShftDateFrom", dateFrom.Date, DataParameter.ParamDirection.Input));
            parameterList.Add(new DataParameter("@ShftDateTo", dateTo.Date, DataParameter.ParamDirection.Input));
            return (List<welrobexGetEmp_ABS_ABQ>)DataLayer.GetDataLayer.GetListUsingStoredProcedure<isysGetEmp_ABS_ABQ_DTO>("welrobex_itime_GetEmp_ABS_ABQ", parameterList.ToArray()).Wrap<isysGetEmp_ABS_ABQ_DTO>();
        }
    }
}
