/*
 * Looks up and updates rows of the CLI Numbers table through the shared data layer. Each method
 * builds a parameter list and either a WHERE clause or a full SQL string, hands both to
 * DataLayer.GetDataLayer, and wraps the returned DTOs as CLINumbers business objects. One lazily
 * created instance is reached through Instance, and assigning Instance replaces it. The methods
 * keep no state between calls, so any of them can be called in any order.
 */
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class CLINumbersRepository : ICLINumbersRepository
    {
        #region Singleton Implementation
        /// <summary>
        /// Volatile so that a thread passing the unlocked null check in the getter sees a fully
        /// constructed instance, not a partly built one.
        /// </summary>
        private static volatile ICLINumbersRepository instance;
        private static object syncRoot = new Object();
        public static ICLINumbersRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new CLINumbersRepository();
                    }
                }
                return instance;
            }
            // Assigning replaces the shared instance for every later caller; assigning null makes
            // the next read construct a fresh repository.
            set { instance = value; }
        }
        #endregion

        private CLINumbersRepository()
        {
        }

        public bool CheckCLINumberExists(int id, string number)
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            objParameterList.Add(new DataParameter("number", number, DataParameter.ParamDirection.Input));

            // Excluding the row's own id lets a record keep its current number when it is edited.
            // For example, number 123 held only by id 5 gives a count of 0 and false when checked
            // with id 5, but true when checked with id 0.
            string strWhereClause = "WHERE CLI_Id <> @id AND CLI_Number = @number";

            int rowCount = DataLayer.GetDataLayer.GetCount<CLINumbersDTO>(null, strWhereClause, null, objParameterList.ToArray());
            if (rowCount != 0) return true;

            return false;
        }

        public CLINumbers CheckCallerIdValid(string clinumber)
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("clinumber", clinumber));

            // Trims the stored number before comparing it, so padded values still match. When
            // CLI_ACT_Code is null or empty, the row reports the cost centre code and the text
            // '[Cost Centres]'; otherwise it reports the activity id and 'Activities'.
            // GetCLINumberForCallersTerminalCode tests that same text.
            var strSql =
                "SELECT RTRIM(LTRIM(CLI_Number)), RTRIM(LTRIM(CLI_SIN_Enforcement)), " +
                "CASE WHEN CLI_ACT_Code IS NULL OR CLI_ACT_Code = '' " +
                "THEN CAST(CC_Code AS VARCHAR) ELSE CAST(ACT_Id  AS VARCHAR) END, " +
                "CASE WHEN CLI_ACT_Code IS NULL OR CLI_ACT_Code = '' " +
                "THEN '[Cost Centres]' ELSE 'Activities' END " +
                "FROM [CLI Numbers] " +
                "LEFT JOIN Activities ON ACT_Code = CLI_ACT_Code " +
                "LEFT JOIN [Cost Centres] ON CC_Code = CLI_CC_Code " +
                "WHERE RTRIM(LTRIM(CLI_Number)) =  @clinumber ";

            // FirstOrDefault yields null when no number matches; if several rows match, only the
            // first one returned is used.
            return DataLayer.GetDataLayer.GetObjectListFromSQL<CLINumbersDTO>(null, strSql, null, objParameterList.ToArray()).Wrap<CLINumbers>().FirstOrDefault();
        }

        public List<CLINumbers> GetListForActivityCode(string code)
        {

            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("code", code));

            string strWhereClause = "WHERE CLI_ACT_Code = @code ORDER BY CLI_Number ASC";

            return DataLayer.GetDataLayer.GetObjectList<CLINumbersDTO>
                (null, null, strWhereClause, null, objParameterList.ToArray()).Wrap();

        }

        public void UpdateSINEnforcementForActivityCode(string code, bool value)
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("code", code));
            // True stores 'Y'. False writes NULL into the column instead of another letter.
            if (value)
            {
                objParameterList.Add(new DataParameter("flag", "Y"));
            }
            else
            {
                objParameterList.Add(new DataParameter("flag", null));
            }


            var strSql = "UPDATE [CLI Numbers] " +
                "SET CLI_SIN_Enforcement = @flag WHERE CLI_ACT_Code = @code";

            // Updates every CLI row linked to the activity code at once; no row changes when none
            // carries that code.
            DataLayer.GetDataLayer.ExecuteRawQuery( strSql, objParameterList.ToArray());
        }

        public List<CLINumbers> GetListForCostCentreCode(string code)
        {

            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("code", code));

            string strWhereClause = "WHERE CLI_CC_Code = @code ORDER BY CLI_Number ASC";

            return DataLayer.GetDataLayer.GetObjectList<CLINumbersDTO>
                (null, null, strWhereClause, null, objParameterList.ToArray()).Wrap();

        }

        public void UpdateSINEnforcementForCostCentreCode(string code, bool value)
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("code", code));
            if (value)
            {
                objParameterList.Add(new DataParameter("flag", "Y"));
            }
            else
            {
                objParameterList.Add(new DataParameter("flag", null));
            }


            // Mirrors the activity update but selects rows by cost centre code; false clears the
            // flag to NULL.
            var strSql = "UPDATE [CLI Numbers] " +
                "SET CLI_SIN_Enforcement = @flag WHERE CLI_CC_Code = @code";

            DataLayer.GetDataLayer.ExecuteRawQuery(strSql, objParameterList.ToArray());
        }

        public CLINumbers GetSINForCLINumber(string number)
        {
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("@number", number));

            // Matches the number exactly, without the trimming CheckCallerIdValid applies, so
            // padded stored values will not match here.
            string strWhereClause = "WHERE CLI_Number = @number";
            return DataLayer.GetDataLayer.GetObject<CLINumbersDTO>(null, null,
                null, strWhereClause,
                null, objParameterList.ToArray()).Wrap();
        }

        public CLINumbers GetCLINumberForCallersTerminalCode(string isActivtiyOrCostCentre, string ActOrCC_Code)
        {
            string strWhereClause = "";
            List<DataParameter> objParameterList = new List<DataParameter>();
            objParameterList.Add(new DataParameter("@isActivtiyOrCostCentre", isActivtiyOrCostCentre));
            objParameterList.Add(new DataParameter("@ActOrCC_Code", ActOrCC_Code));

            // If either argument is empty, strWhereClause stays empty and the query runs without
            // any filter. A null argument is not equal to String.Empty, so it still enters this
            // branch.
            if (isActivtiyOrCostCentre != String.Empty && ActOrCC_Code != String.Empty)
            {
                // Only the exact text '[Cost Centres]' selects the cost centre column;
                // 'Activities', null or any other value falls through to the activity code.
                if (isActivtiyOrCostCentre == "[Cost Centres]")
                {
                    strWhereClause = "WHERE CLI_Primary = 'Y' AND CLI_CC_Code =  @ActOrCC_Code";

                }
                else
                {
                    strWhereClause = "WHERE CLI_Primary = 'Y' AND CLI_ACT_Code =  @ActOrCC_Code";

                }

            }

            return DataLayer.GetDataLayer.GetObject<CLINumbersDTO>(null, null,
                null, strWhereClause,
                null, objParameterList.ToArray()).Wrap();
        }
    }
}
