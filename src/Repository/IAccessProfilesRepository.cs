/*
 * Declares the operations callers use on AccessProfiles records: bool existence checks by code and
 * by code plus name, a duplicate call that returns a string, and two list queries.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAccessProfilesRepository
    {
        bool CheckAccessProfilesCodeExists(string code);
        bool CheckAccessProfilesNameExists(string code, string name);
        string DuplicateAccessProfileWithChildren(string code, string newCode, string newName);
        List<AccessProfiles> GetListAllAccessProfiles(string accessProfile);

        /// <summary>
        /// The third parameter is optional and defaults to an empty string, so calls with only two
        /// arguments resolve to this member.
        /// </summary>
        List<AccessProfiles> GetListAllAccessProfilesWithSecureDoors(string accessProfile, string not, string includeProfile = "");
    }
}
