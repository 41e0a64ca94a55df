/*
 * Checks and lists access levels, and copies one access level together with its detail rows. The
 * existence checks count rows through the DataLayer using WHERE clauses. The copy loads the source
 * through Business.AccessLevels and uses AccessLevelDetailsRepository to fetch its details and
 * save them again under the new code. The list queries sort by access level name.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AccessLevelsRepository : IAccessLevelsRepository
    {
        private AccessLevelsRepository() { }

        private static object syncRoot = new Object();
        private static volatile IAccessLevelsRepository instance;

        public static IAccessLevelsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AccessLevelsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Loads the access level through the Business.AccessLevels constructor and reports whether
        /// it found data.
        /// </summary>
        public bool CheckAccessLevelsCodeExists(string code)
        {
            Business.AccessLevels temp = new Business.AccessLevels(code);
            return temp.HasData();
        }

        /// <summary>
        /// Rows with the given code are left out, so an access level that keeps its own name is not
        /// counted as a clash.
        /// </summary>
        public bool CheckAccessLevelsNameExists(string code, string name)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("code", code));
            parList.Add(new DataParameter("name", name));

            string sqlstatement = "WHERE ACS_Code <> @code AND ACS_Name = @name";

            if (DataLayer.GetDataLayer.GetCount<AccessLevelsDTO>(null, sqlstatement, null, parList.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        public bool CheckAccessLevelsTrainingTemplateExists(int code)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("code", code));

            string sqlstatement = "WHERE ACS_TPT_Code = @code";

            if (DataLayer.GetDataLayer.GetCount<AccessLevelsDTO>(null, sqlstatement, null, parList.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each check passes its message to LanguageHelper.RaiseException. The checks cover a blank
        /// code, a blank name, a code already in use, and a name already held by a level other than
        /// newCode.
        /// </summary>
        public string DuplicateAccessLevelWithChildren(string code, string newCode, string newName)
        {
            if (newCode == "" || newCode == null)
            {
                LanguageHelper.RaiseException("Field is mandatory");
            }
            else if (newName == "" || newName == null)
            {
                LanguageHelper.RaiseException("Field is mandatory");
            }
            else if (Instance.CheckAccessLevelsCodeExists(newCode))
            {
                LanguageHelper.RaiseException("Value already exists");
            }
            else if (Instance.CheckAccessLevelsNameExists(newCode, newName))
            {
                LanguageHelper.RaiseException("Value already exists");
            }

            // Loads the source level, gives it the new code and name, and saves it through its
            // data object.
            Business.AccessLevels temp = new Business.AccessLevels(code);
            temp.data.ACS_Code = newCode;
            temp.data.ACS_Name = newName;
            temp.data.Save();

            // Reads the details by the old code and points each one at the new code, with ALD_Code
            // set to 0 before SaveRecord. The method then returns the new code.
            var AccessLevelDetails = AccessLevelDetailsRepository.Instance.GetListAccessLevelDetailsByAccessLevel(code);
            foreach (var Detail in AccessLevelDetails)
            {
                Detail.data.ALD_Code = 0;
                Detail.data.ALD_ACS_Code = temp.data.ACS_Code;
                Detail.SaveRecord();
            }

            return temp.data.ACS_Code;
        }

        public List<Business.AccessLevels> GetListAllAccessLevels()
        {
            string sqlstatement = "ORDER BY ACS_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<AccessLevelsDTO>(null, null, sqlstatement, null).Wrap();
        }

        public List<Business.AccessLevels> GetListAllAccessLevelsExcludingAccessProfileLevels(string accessProfileCode, int aplId)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("accessProfileCode", accessProfileCode));
            parList.Add(new DataParameter("aplId", aplId));

            // Hides levels already linked to the access profile, except through the row aplId, so
            // a row being edited still offers its current level.
            string sqlstatement = "WHERE NOT EXISTS (SELECT APL_Id FROM Access_Profile_Levels WHERE APL_ACP_Code = @accessProfileCode AND APL_ACS_Code = ACS_Code AND APL_Id <> @aplId) ORDER BY ACS_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<AccessLevelsDTO>(null, null, sqlstatement, null, parList.ToArray()).Wrap();
        }

        public List<Business.AccessLevels> GetListAllAccessLevelsWithSecureDoors(string not)
        {
            // Only "NOT", after trimming and in any letter case, turns on negation. Every other
            // value, null included, selects the levels that do have secure doors, and the argument
            // itself never goes into the SQL.
            string negation = (not != null && not.Trim().Equals("NOT", StringComparison.OrdinalIgnoreCase)) ? "NOT" : "";
            // A level counts as secure when one of its details names a terminal with TER_IsSecure
            // 'Y'. It also counts when a detail names a zone that is the first or second zone of
            // such a terminal. UNION merges the two routes.
            string sqlstatement = "SELECT * FROM [Access Levels] WHERE ACS_Code " + negation + " IN (SELECT ALD_ACS_Code FROM [Access Level Details] INNER JOIN Terminals ON Terminals.TER_Code = [Access Level Details].ALD_TER_Code WHERE Terminals.TER_IsSecure = 'Y' UNION SELECT ALD_ACS_Code FROM [Access Level Details] INNER JOIN Zones ON Zones.ZON_Code = [Access Level Details].ALD_ZON_Code LEFT JOIN Terminals AS T1 ON T1.TER_ZON_Code1 = Zones.ZON_Code LEFT JOIN Terminals AS T2 ON T2.TER_ZON_Code2 = Zones.ZON_Code WHERE T1.TER_IsSecure = 'Y' OR T2.TER_IsSecure = 'Y') ";
            sqlstatement += "ORDER BY ACS_Name ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<AccessLevelsDTO>(null, sqlstatement, null).Wrap();
        }
    }
}
