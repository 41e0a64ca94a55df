namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Contract for the Admin_Banked_Hours singleton; it has no members yet.
    /// </summary>
    public interface IAdmin_Banked_HoursRepository
    {
    }
}
