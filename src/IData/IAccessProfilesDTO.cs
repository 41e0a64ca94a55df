namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Access Profiles DTO
    /// </summary>
    public interface IAccessProfilesDTO
    {
        /// <summary>
        /// Access profile code and name.
        /// </summary>
        string ACP_Code { get; set; }
        string ACP_Name { get; set; }
    }
}
