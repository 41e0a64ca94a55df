namespace iTimeBusinessLayer.IBusiness
{
    /// <summary>
    /// Interface for employee business class
    /// </summary>
    public interface IEmployee
    {
        /// <summary>
        /// Read-only view of an employee: its clock number, full name and company code.
        /// </summary>
        int ClockNumber { get; }
        string FullName { get; }
        string CompCode { get; }
    }
}
