namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Contract for the Site_Details singleton; it has no members yet.
    /// </summary>
    public interface ISite_DetailsRepository
    {
    }
}
