namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Starter group type to Supersede group type link data transfer object
    /// </summary>
    public interface ILink_STR_SupersessionDTO
    {
        /// <summary>
        /// Both codes are non-nullable ints, so a missing link cannot be stored as null.
        /// </summary>
        int LST_STR_Code { get; set; }
        int LST_Supersede_Code { get; set; }
    }
}
