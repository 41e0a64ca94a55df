namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Contract for the Site_Custom singleton; it has no members yet.
    /// </summary>
    public interface ISite_CustomRepository
    {
    }
}
