namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Access Profiles Levels DTO
    /// </summary>
    public interface IAccessProfileLevelsDTO
    {
        /// <summary>
        /// Links an access profile to an access level. APL_Active is a single char.
        /// </summary>
        string APL_ACP_Code { get; set; }
        string APL_ACS_Code { get; set; }
        char APL_Active { get; set; }
        int APL_Id { get; set; }
    }
}
