namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Contact address data transfer object
    /// </summary>
    public interface IContact_AddressesDTO
    {
        /// <summary>
        /// Link row holding two ids; a pair could repeat unless the store prevents it.
        /// </summary>
        int CAD_ADD_Id { get; set; }

        int CAD_CON_Id { get; set; }
    }
}
