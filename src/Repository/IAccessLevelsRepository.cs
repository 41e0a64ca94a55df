/*
 * Repository contract for AccessLevels: code, name and training-template existence checks,
 * duplication of a level with its children under a new code and name that returns a string, and
 * list queries for all levels, levels excluding those of an access profile, and levels with secure
 * doors.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IAccessLevelsRepository
    {
        bool CheckAccessLevelsCodeExists(string code);
        bool CheckAccessLevelsNameExists(string code, string name);
        bool CheckAccessLevelsTrainingTemplateExists(int code);
        /// <summary>
        /// Both a new code and a new name are required, since the contract offers
        /// CheckAccessLevelsCodeExists and CheckAccessLevelsNameExists for checking them first.
        /// </summary>
        string DuplicateAccessLevelWithChildren(string code, string newCode, string newName);
        List<iTimeBusinessLayer.Business.AccessLevels> GetListAllAccessLevels();
        List<iTimeBusinessLayer.Business.AccessLevels> GetListAllAccessLevelsExcludingAccessProfileLevels(string accessProfileCode, int aplId);
        List<iTimeBusinessLayer.Business.AccessLevels> GetListAllAccessLevelsWithSecureDoors(string not);

    }
}
