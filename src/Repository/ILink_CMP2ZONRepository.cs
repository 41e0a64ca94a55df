/*
 * Declares a Link_CMP2ZON repository whose only operation tidies non-live companies from a string.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2ZONRepository
    {
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql); 
    }
}
