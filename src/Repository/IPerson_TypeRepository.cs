namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Contract for the Person_Type singleton; it has no members yet.
    /// </summary>
    public interface IPerson_TypeRepository
    {
    }
}
