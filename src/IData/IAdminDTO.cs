namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Admin DTO
    /// </summary>
    public interface IAdminDTO
    {
        /// <summary>
        /// Key and value setting pair.
        /// </summary>
        string ADM_Key { get; set; }
        string ADM_Value { get; set; }
    }
}
