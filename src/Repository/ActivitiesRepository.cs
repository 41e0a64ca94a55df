using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Access goes through Instance. The constructor is private, so no other instance can be
    /// created outside this class.
    /// </summary>
    public sealed class ActivitiesRepository : IActivitiesRepository
    {
        /// <summary>
        /// The instance is volatile so the double-checked lock in the getter never hands out a
        /// half-built object to another thread.
        /// </summary>
        private static volatile IActivitiesRepository instance;
        private static object syncRoot = new Object();

        private ActivitiesRepository() { }

        public static IActivitiesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ActivitiesRepository();
                        }
                    }
                }

                return instance;
            }
            // The setter replaces the shared instance without taking the lock, and any value is
            // accepted. If it is set to null, the next get builds a fresh ActivitiesRepository.
            set
            {
                instance = value;
            }
        }

        public List<Activities> GetListAllActivities()
        {
            // Only an ORDER BY is passed, so every activity is returned, breaks included.
            string query = "ORDER BY ACT_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<Data.ActivitiesDTO>(null, null, query, null).Wrap();
        }

        /// <summary>
        /// Gets a List of all Activities for the company that has been specified.
        /// </summary>
        /// <param name="code">The code of the company in question</param>
        /// <returns>A list of Activities for the company</returns>
        public List<Activities> GetListActivitiesForCompany(string code)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            dataParameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            List<JoinParameters> joinParameters = new List<JoinParameters>();
            // The join is a left join, but the WHERE on LC2ACT_CMP_Code drops every activity with
            // no company link. The result therefore holds only linked activities.
            joinParameters.Add(new JoinParameters("Activities", "ACT_Id", "Link_CMP2ACT", "LC2ACT_ACT_Id", JoinParameters.JoinType.LeftJoin));

            string query = "WHERE LC2ACT_CMP_Code = @code ORDER BY ACT_Name";

            return DataLayer.GetDataLayer.GetObjectListJoin<Data.ActivitiesDTO>(null, null, query, joinParameters, null, dataParameterList.ToArray()).Wrap();
        }

        /// <summary>
        /// Gets a List of work activities for the working plan day, only if the work plan day is linked to any companies.
        /// </summary>
        /// <param name="code">The code of the employee's Working Plan Day</param>
        /// <returns>A list of Activities for the company</returns>
        public List<Activities> GetListActivitiesForWorkingPlanDayExcludingBreaks(string code)
        {
            string query;

            // Check if the working plan day is linked to any companies first (new setup)
            if (Link_CMP2WPDRepository.Instance.GetListByCode(code) != null)
            {
                List<DataParameter> dataParameterList = new List<DataParameter>();
                dataParameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

                // EXISTS returns each activity once even when several companies link it to the
                // same working plan day, which a plain join would duplicate. NULL in ACT_Break
                // counts as non-break because "ACT_Break <> 'Y'" alone is not true for NULL rows.
                query = "SELECT * FROM [Activities] WHERE EXISTS (SELECT LC2ACT_ACT_ID FROM Link_CMP2ACT INNER JOIN Link_CMP2WPD ON Link_CMP2WPD.LC2WPD_CMP_Code = Link_CMP2ACT.LC2ACT_CMP_Code WHERE LC2ACT_ACT_ID = Activities.ACT_Id AND LC2WPD_WPD_Code = @code) AND (ACT_Break <> 'Y' OR ACT_Break IS NULL) ORDER BY ACT_Name ASC";

                return DataLayer.GetDataLayer.GetObjectListFromSQL<Data.ActivitiesDTO>(null, query, null, dataParameterList.ToArray()).Wrap();
            }
            else
            {
                // This is technically invalid data, but because the setup is optional we have to return something
                query = "WHERE (ACT_Break <> 'Y' OR ACT_Break IS NULL) ORDER BY ACT_Name ASC";

                return DataLayer.GetDataLayer.GetObjectList<Data.ActivitiesDTO>(null, null, query, null).Wrap();
            }
        }

        /// <summary>
        /// Gets a List of all Activities for the companies that the employee has been linked to.  Break activities are excluded.
        /// </summary>
        /// <param name="companies">A List of companies in string format</param>
        /// <returns>A List of Activities for the companies</returns>
        public List<Activities> GetListAllActivitiesForCompaniesListExcludingBreaks(List<string> companies)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            string companiesStringList = GetCompaniesInList(companies, dataParameterList);

            // Only parameter names like "@company0" are concatenated into the SQL. The company
            // codes themselves travel as parameters, so their content never becomes part of the
            // statement text.
            string query = "SELECT * FROM Activities WHERE EXISTS (SELECT LC2ACT_ACT_ID FROM Link_CMP2ACT WHERE LC2ACT_CMP_Code IN (" + companiesStringList + ") AND LC2ACT_ACT_ID = Activities.ACT_Id) AND (ACT_Break <> 'Y' OR ACT_Break IS NULL) ORDER BY ACT_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<Data.ActivitiesDTO>(null, query, null, dataParameterList.ToArray()).Wrap();
        }

        /// <summary>
        /// Gets a List of all Activities for the companies that the employee has been linked to.  Break activities only are returned.
        /// </summary>
        /// <param name="companies">A List of companies in string format</param>
        /// <returns>A List of Activities for the companies</returns>
        public List<Activities> GetListAllActivitiesForCompaniesListBreaksOnly(List<string> companies)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            string companiesStringList = GetCompaniesInList(companies, dataParameterList);

            // Break activities need ACT_Break to be exactly 'Y'. NULL and any other value fall
            // outside this list and into the non-break lists.
            string query = "SELECT * FROM Activities WHERE EXISTS (SELECT LC2ACT_ACT_ID FROM Link_CMP2ACT WHERE LC2ACT_CMP_Code IN (" + companiesStringList + ") AND LC2ACT_ACT_ID = Activities.ACT_Id) AND ACT_Break = 'Y' ORDER BY ACT_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<Data.ActivitiesDTO>(null, query, null, dataParameterList.ToArray()).Wrap();
        }

        /// <summary>
        /// Builds the contents of an SQL IN list for the companies, adding a parameter for each company.
        /// </summary>
        /// <param name="companies">A List of companies in string format</param>
        /// <param name="dataParameterList">The list the parameters are added to</param>
        /// <returns>The contents of the IN list</returns>
        private static string GetCompaniesInList(List<string> companies, List<DataParameter> dataParameterList)
        {
            // A null or empty list has nothing to bind, so the IN list comes from the helper and
            // no parameters are added.
            if (companies == null || companies.Count == 0)
            {
                return GeneralHelper.GetSQLStringInListFromList(companies, true);
            }

            List<string> parameterNames = new List<string>();
            // Duplicate codes each get their own parameter. IN matches a row once whatever the
            // repeats, so the result is unchanged.
            for (int i = 0; i < companies.Count; i++)
            {
                // Names are numbered by position, so three companies give "@company0, @company1,
                // @company2". The name in the SQL and the name of the DataParameter must stay in
                // step.
                parameterNames.Add("@company" + i);
                dataParameterList.Add(new DataParameter("company" + i, companies[i], DataParameter.ParamDirection.Input));
            }

            return string.Join(", ", parameterNames);
        }

        /// <summary>
        /// Gets a List of all Breaks Activities defined in iTime.
        /// </summary>
        /// <returns>A list of Breaks Activities</returns>
        public List<Activities> GetListAllBreakActivities()
        {
            // Same break rule as the company lists: only 'Y' marks a break.
            string query = "WHERE ACT_Break = 'Y' ORDER BY ACT_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<Data.ActivitiesDTO>(null, null, query, null).Wrap();
        }

        public Activities GetActivitiesForCode(string ActCode)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            dataParameterList.Add(new DataParameter("@code", ActCode, DataParameter.ParamDirection.Input));
            string query = "WHERE ACT_Code = @code";
            // The result comes from GetObject. If more than one row shares the code, which one is
            // returned is left to the data layer.
            return DataLayer.GetDataLayer.GetObject<Data.ActivitiesDTO>(null, null, null, query, null, dataParameterList.ToArray()).Wrap();
        }

        public Activities GetActivitiesForTerminalCode(string terminalCode)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            dataParameterList.Add(new DataParameter("@code", terminalCode, DataParameter.ParamDirection.Input));
            string query = "WHERE ACT_Terminal_Code = @code";
            // A terminal code shared by several activities still yields a single result here.
            // GetActivitiesForTerminalCodeExcludingBreaks returns all matching non-break rows
            // instead.
            return DataLayer.GetDataLayer.GetObject<Data.ActivitiesDTO>(null, null, null, query, null, dataParameterList.ToArray()).Wrap();
        }

        /// <summary>
        /// Checks to see if the provided Activity's terminal code exists in the database or not.
        /// </summary>
        /// <param name="id">An int representation of the Activities Id</param>
        /// <param name="terminalCode">A string representation of the terminal code being checked</param>
        /// <returns>True if the record exists, false otherwise</returns>
        public bool CheckActivitiesTerminalExists(int id, string terminalCode)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            dataParameterList.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            dataParameterList.Add(new DataParameter("terminalCode", terminalCode, DataParameter.ParamDirection.Input));
            // The record's own id is excluded so that saving an existing activity does not count
            // its unchanged terminal code as taken. For a new activity, pass an id that matches no
            // row so every row is checked.
            string whereclause = "WHERE ACT_Id <> @id AND ACT_Terminal_Code = @terminalCode";

            if (DataLayer.GetDataLayer.GetCount<Data.ActivitiesDTO>(null, whereclause, null, dataParameterList.ToArray()) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks to see if the provided Activity's code exists in the database or not.
        /// </summary>
        /// <param name="id">An int representation of the Activities Id</param>
        /// <param name="code">A string representation of the code being checked</param>
        /// <returns>True if the record exists, false otherwise</returns>
        public bool CheckActivitiesCodeExists(int id, string code)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            dataParameterList.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            dataParameterList.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            // The record's own id is excluded, as in the terminal code check. A true result means
            // another activity already uses the code.
            string whereclause = "WHERE ACT_Id <> @id AND ACT_Code = @code";

            if (DataLayer.GetDataLayer.GetCount<Data.ActivitiesDTO>(null, whereclause, null, dataParameterList.ToArray()) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks to see if the provided Activity's name exists in the database or not.
        /// </summary>
        /// <param name="id">An int representation of the Activities Id</param>
        /// <param name="name">A string representation of the name being checked</param>
        /// <returns>True if the record exists, false otherwise</returns>
        public bool CheckActivitiesNameExists(int id, string name)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            dataParameterList.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            dataParameterList.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // The record's own id is excluded. Whether the name match ignores case depends on the
            // database collation, not on this code.
            string whereclause = "WHERE ACT_Id <> @id AND ACT_Name = @name";

            if (DataLayer.GetDataLayer.GetCount<Data.ActivitiesDTO>(null, whereclause, null, dataParameterList.ToArray()) != 0)
            {
                return true;
            }

            return false;
        }

        public List<Activities> GetActivitiesForTerminalCodeExcludingBreaks(int terminalCode)
        {
            List<DataParameter> dataParameterList = new List<DataParameter>();
            dataParameterList.Add(new DataParameter("code", terminalCode, DataParameter.ParamDirection.Input));
            // Non-break here means ACT_Break is not 'Y' or is NULL, matching the company-based
            // lists.
            string query = "WHERE ACT_Terminal_Code = @code AND (ACT_Break <> 'Y' OR ACT_Break IS NULL) ORDER BY ACT_Name ASC";

            return DataLayer.GetDataLayer.GetObjectList<Data.ActivitiesDTO>(null, null, query, null, dataParameterList.ToArray()).Wrap();
        }

        public List<Activities> GetAllActivitiesExcludingBreaks()
        {
            // Rows whose terminal code is '0' are left out, while rows with no terminal code are
            // kept. The list is ordered by terminal code, not by name as the other lists are.
            string query = "WHERE (ACT_Break <> 'Y' OR ACT_Break IS NULL) AND (ACT_Terminal_Code <> '0' OR ACT_Terminal_Code IS NULL) ORDER BY ACT_Terminal_Code ASC";

            return DataLayer.GetDataLayer.GetObjectList<Data.ActivitiesDTO>(null, null, query, null).Wrap();
        }
    }
}
