/*
 * Provides a shared repository for access profiles: it checks whether a code or name is taken,
 * duplicates a profile along with its levels, and lists profiles filtered by whether they reach
 * secure doors. All queries go through DataLayer.GetDataLayer, and level records are fetched
 * through AccessProfileLevelsRepository. The duplicate path runs its code and name checks first,
 * then saves the profile, then its levels. Listing reads a SECUREDOOR user setting to decide
 * whether to return every profile or only those without secure doors.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AccessProfilesRepository : IAccessProfilesRepository
    {
        /// <summary>
        /// Marked volatile so the double-checked lock in Instance never hands out a half-built
        /// object to another thread.
        /// </summary>
        private static volatile IAccessProfilesRepository instance;
        private static object syncRoot = new object();

        private AccessProfilesRepository()
        {
        }

        /// <summary>
        ///   Singleton-based instance, containing your class.
        /// </summary>
        public static IAccessProfilesRepository Instance
        {
            get
            {
                if (instance == null)
                { lock (syncRoot) { if (instance == null) instance = new AccessProfilesRepository(); } }
                return instance;
            }

            // Assigning replaces the shared instance for every later caller, and does so without
            // taking syncRoot.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Check if code exists
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool CheckAccessProfilesCodeExists(string code)
        {
            if (new AccessProfiles(code).HasData()) { return true; }
            return false;
        }

        /// <summary>
        /// Check if name exists
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool CheckAccessProfilesNameExists(string code, string name)
        {
            List<DataParameter> workingParams = new List<DataParameter>();
            workingParams.Add(new DataParameter("code", code));
            workingParams.Add(new DataParameter("name", name));
            // Excluding the given code means a profile's own current name is not counted as a
            // clash when checking a rename.
            string sqlQuery = "WHERE ACP_Code <> @code AND ACP_Name = @name";
            if ((DataLayer.GetDataLayer.GetCount<AccessProfilesDTO>(null, sqlQuery, null, workingParams.ToArray()) != 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Duplicate access profile with children
        /// </summary>
        /// <param name="code"></param>
        /// <param name="newCode"></param>
        /// <param name="newName"></param>
        public string DuplicateAccessProfileWithChildren(string code, string newCode, string newName)
        {
            // The checks run in order, and only the first failing one raises: missing code,
            // missing name, code already used, then name used by another profile.
            if (newCode == "" || newCode == null) { LanguageHelper.RaiseException("Field is mandatory", ""); }
            else if (newName == "" || newName == null) { LanguageHelper.RaiseException("Field is mandatory", ""); }
            else if (CheckAccessProfilesCodeExists(newCode)) { LanguageHelper.RaiseException("Value already exists", ""); }
            else if (CheckAccessProfilesNameExists(newCode, newName)) { LanguageHelper.RaiseException("Value already exists", ""); }

            // The source profile is loaded and its code and name are overwritten before saving, so
            // the record written carries the new key while keeping the other fields.
            AccessProfiles nc = new AccessProfiles(code);
            nc.data.ACP_Code = newCode;
            nc.data.ACP_Name = newName;
            nc.data.Save();

            List<AccessProfileLevels> apl = AccessProfileLevelsRepository.Instance.GetListAccessProfileLevelsByAccessProfile(code);
            foreach (AccessProfileLevels apTemp in apl)
            {
                // Each level's id is set to zero and repointed at the new code before saving, so
                // the source profile's levels are copied onto the duplicate.
                apTemp.data.APL_Id = 0;
                apTemp.data.APL_ACP_Code = nc.data.ACP_Code;
                apTemp.SaveRecord();
            }
            return nc.data.ACP_Code;
        }



        /// <summary>
        /// Retrieves the complete list of the Access Profiles
        /// </summary>
        /// <returns></returns>
        public List<AccessProfiles> GetListAllAccessProfiles(string accessProfile)
        {
            User_KVP user = User_KVPRepository.Instance.GetByUserNameAndType("SECUREDOOR");
            // When the SECUREDOOR setting is present and equal to "Y", every profile is returned,
            // sorted by name, with no secure-door filter.
            if (user.HasData() && user.data.UKV_Code == "Y")
            {
                return DataLayer.GetDataLayer.GetObjectList<AccessProfilesDTO>(null, null, "ORDER BY ACP_Name ASC").Wrap<AccessProfiles>();
            }

            // Otherwise only profiles with no secure-door levels are returned; the passed profile
            // goes in as includeProfile, so it is still listed even when it has secure doors.
            return GetListAllAccessProfilesWithSecureDoors("", "NOT", accessProfile);
        }

        public List<AccessProfiles> GetListAllAccessProfilesWithSecureDoors(string accessProfile, string not, string includeProfile = "")
        {
            // Normalises the flag so only a trimmed, case-insensitive "NOT" is put into the SQL;
            // any other value, including null, gives an empty string and selects profiles that do
            // have secure doors.
            not = (not != null && string.Equals(not.Trim(), "NOT", StringComparison.OrdinalIgnoreCase)) ? "NOT" : "";
            List<DataParameter> workingParams = new List<DataParameter>();
            workingParams.Add(new DataParameter("accessProfile", accessProfile));
            workingParams.Add(new DataParameter("includeProfile", includeProfile));
            // The subquery collects profile codes whose access levels reach a secure terminal
            // either directly or through a zone that a secure terminal lists as its first or
            // second zone.
            string sqlQuery = "SELECT * FROM Access_Profiles WHERE ACP_Code " + not + " IN (" +
            "SELECT APL_ACP_Code FROM Access_Profile_Levels " +
            "INNER JOIN [Access Level Details] ON " +
            "[Access Level Details].ALD_ACS_Code = Access_Profile_Levels.APL_ACS_Code " +
            "INNER JOIN Terminals ON Terminals.TER_Code = [Access Level Details].ALD_TER_Code " +
            "WHERE Terminals.TER_IsSecure = 'Y' " +
            "UNION " +
            "SELECT APL_ACP_Code FROM Access_Profile_Levels " +
            "INNER JOIN [Access Level Details] ON " +
            "[Access Level Details].ALD_ACS_Code = Access_Profile_Levels.APL_ACS_Code " +
            "INNER JOIN Zones ON " +
            "Zones.ZON_Code = [Access Level Details].ALD_ZON_Code " +
            "LEFT JOIN Terminals AS T1 ON " +
            "T1.TER_ZON_Code1 = Zones.ZON_Code " +
            "LEFT JOIN Terminals AS T2 ON " +
            "T2.TER_ZON_Code2 = Zones.ZON_Code " +
            "WHERE T1.TER_IsSecure = 'Y' OR T2.TER_IsSecure = 'Y') ";
            if (!string.IsNullOrWhiteSpace(accessProfile)) { sqlQuery += "AND ACP_Code = @accessProfile "; }
            // SQL gives AND priority over OR, so this clause is ORed with the whole preceding
            // condition; with not "NOT" and includeProfile "X", the result is profiles without
            // secure doors, plus profile X.
            if (!string.IsNullOrWhiteSpace(includeProfile)) { sqlQuery += "OR ACP_Code = @includeProfile "; }
            sqlQuery += "ORDER BY ACP_Name ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<AccessProfilesDTO>(null, sqlQuery, null, workingParams.ToArray()).Wrap<AccessProfiles>();
        }
    }
}
