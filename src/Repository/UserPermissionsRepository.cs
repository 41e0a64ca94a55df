/*
 * Stores and reads the company, department, sub-department, employee and cost-centre codes held
 * against a user as type/code rows in the User Permissions table. The batch method replaces a
 * user's whole set. It first deletes all of the user's rows, then builds multi-statement INSERT
 * text with numbered parameters. BatchAddEditDeleteReset runs that text every 500 rows and once
 * more at the end. The description query turns each type and code into display text, and the count
 * query tests a user against a company, a department and a sub-department code.
 */
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using static iTimeBusinessLayer.Helper.GeneralHelper;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Summary description for UserPermissionsRepository.
    /// </summary>
    public sealed class UserPermissionsRepository : IUserPermissionsRepository
    {
        private static volatile IUserPermissionsRepository instance;
        private static object syncRoot = new System.Object();

        private UserPermissionsRepository() { }

        public static IUserPermissionsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new UserPermissionsRepository();
                        }
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #region Methods

        #region Side-Effects

        /// <summary>
        /// Saves one row without looking for an existing identical row, so calling it twice with
        /// the same values asks for two rows.
        /// </summary>
        public void Add(string name, string type, string code)
        {
            UserPermissions userPermission = new UserPermissions();
            userPermission.data.USP_Name = name;
            userPermission.data.USP_Type = type;
            userPermission.data.USP_Code = code;
            userPermission.data.Save();
        }

        #endregion

        #region Get

        public List<UserPermissionsDescription> GetListAllUserPermissionsWithDescriptionByUser(string userName)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", userName, DataParameter.ParamDirection.Input));
            // The type labels are bound as parameters holding the text that LanguageHelper.Get
            // returns for each label. USP_Type_Description therefore uses that text, while the
            // CASE tests still compare against the fixed type codes.
            parameters.Add(new DataParameter("typeCompany", LanguageHelper.Get("Company"), DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("typeDepartment", LanguageHelper.Get("Department"), DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("typeSubDepartment", LanguageHelper.Get("Sub Department"), DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("typeEmployee", LanguageHelper.Get("An Employee"), DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("typeCostCentre", LanguageHelper.Get("Cost Centre"), DataParameter.ParamDirection.Input));
            // Each type code selects a subquery on its own table to name the code. An employee is
            // shown as the trimmed surname, a comma, the first letter of the forename, and the
            // clock number in brackets, such as "Surname, F (1234)". A type outside the five codes
            // gives null in both description columns. The sort uses the two computed aliases, so
            // rows are grouped by type label and then ordered by name.
            string command = "SELECT USP_Name, " +
                             "USP_Type, " +
                             "USP_Code, " +
                             "CASE USP_Type " +
                             "WHEN 'CMP' THEN " +
                             "(SELECT CMP_Name FROM Companies WHERE CMP_Code = USP_Code) " +
                             "WHEN 'DEP' THEN " +
                             "(SELECT DEP_Name FROM Departments WHERE DEP_Code = USP_Code) " +
                             "WHEN 'SDP' THEN " +
                             "(SELECT SDP_Name FROM [Sub Departments] WHERE SDP_Code = USP_Code) " +
                             "WHEN 'EMP' THEN " +
                             "(SELECT RTRIM(EMP_Surname) + ', ' + LEFT(EMP_Forename,1) + ' (' + CONVERT(VARCHAR(10),EMP_ClockNumber) + ')' FROM Employees WHERE EMP_ClockNumber = USP_Code) " +
                             "WHEN 'CC' THEN " +
                             "(SELECT CC_Name FROM [Cost Centres] WHERE CC_Code = USP_Code) " +
                             "END AS USP_Code_Description," +
                             "CASE USP_Type " +
                             "WHEN 'CMP' THEN " +
                             "@typeCompany " +
                             "WHEN 'DEP' THEN " +
                             "@typeDepartment " +
                             "WHEN 'SDP' THEN " +
                             "@typeSubDepartment " +
                             "WHEN 'EMP' THEN " +
                             "@typeEmployee " +
                             "WHEN 'CC' THEN " +
                             "@typeCostCentre " +
                             "END AS USP_Type_Description " +
                             "FROM [User Permissions] " +
                             "WHERE USP_Name = @userName " +
                             "ORDER BY USP_Type_Description ASC, USP_Code_Description ASC";
            return GetDataLayer.GetObjectListFromSQL<UserPermissionsDescriptionDTO>(null, command, null, parameters.ToArray()).Wrap();
        }
        #endregion

        /// <summary>
        /// Removes every row for the user in one statement. The batch method runs it first so that
        /// the inserts that follow make up the user's complete set.
        /// </summary>
        public void DeleteAllByUser(string userName)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", userName, DataParameter.ParamDirection.Input));
            string command = "DELETE FROM [User Permissions] WHERE USP_Name = @userName";
            GetDataLayer.ExecuteRawQuery(command, parameters.ToArray());
        }
        public void UserPermissionsBatchAddEditDelete(string userName, List<KeyValuePair<string, string>> list)
        {
            //remove all existing items
            DeleteAllByUser(userName);

            //add all of the new items
            List<DataParameter> parameters = new List<DataParameter>();
            string command = "";
            int count = 0;
            // Starts the first batch. The command is still empty, so nothing runs yet, and the
            // parameter list is seeded with @userName, which every INSERT reuses.
            BatchAddEditDeleteReset(userName, ref parameters, ref command, ref count);

            foreach (KeyValuePair<string, string> kvp in list)
            {
                // The counter numbers parameters within the current batch, so the third pair is
                // bound as @key3 and @value3. Only these names go into the SQL text; the key and
                // value text never does.
                count++;
                parameters.Add(new DataParameter("key" + count, kvp.Key, DataParameter.ParamDirection.Input));
                parameters.Add(new DataParameter("value" + count, kvp.Value, DataParameter.ParamDirection.Input));
                command = command + "INSERT INTO [User Permissions] (USP_Name, USP_Type, USP_Code) VALUES (@userName, @key" + count + ", @value" + count + ");";

                // After the 500th insert in a batch, 1001 parameters are sent and the counter
                // restarts at 0, so the next batch again starts at @key1. With 1,200 pairs the
                // loop runs batches at 500 and 1,000 pairs, and the final call runs the last 200.
                if (count % 500 == 0)
                {
                    BatchAddEditDeleteReset(userName, ref parameters, ref command, ref count);
                }
            }
            // Runs whatever the loop has not yet sent. With an empty list nothing is inserted, so
            // the user is left with no permission rows.
            BatchAddEditDeleteReset(userName, ref parameters, ref command, ref count);
        }

        /// <summary>
        /// Runs the inserts gathered so far, if any, and starts a new batch that holds only the
        /// user name parameter.
        /// </summary>
        private void BatchAddEditDeleteReset(string userName, ref List<DataParameter> parameters, ref string command, ref int count)
        {
            // The command is empty on the first call and right after a batch has run; in that case
            // no query is sent.
            if (command != "")
                GetDataLayer.ExecuteRawQuery(command, parameters.ToArray());
            parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", userName, DataParameter.ParamDirection.Input));
            command = "";
            count = 0;
        }

        public int getPermissionsCount(string userName, string p_CMP, string p_DEP, string p_SDP)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", userName, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("p_CMP", p_CMP, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("p_DEP", p_DEP, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("p_SDP", p_SDP, DataParameter.ParamDirection.Input));
            // The type and code tests are separate, so any CMP, DEP or SDP row for the user whose
            // code equals any of the three values is counted. COUNT always returns one row, and
            // [0] reads it.
            string command = "SELECT count(*) as Count FROM [User Permissions] WHERE USP_Name = @userName AND (USP_Type = 'CMP' OR USP_Type = 'DEP' OR USP_Type = 'SDP') AND (USP_Code = @p_CMP OR USP_Code = @p_DEP OR USP_Code = @p_SDP)";
            return GetDataLayer.GetObjectListFromSQL<CountDTO>(null, command, null, parameters.ToArray())[0].Count;
        }

        #endregion
    }
}
