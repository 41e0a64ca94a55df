/*
 * Declares a contract that exposes a single CMPCODE string.
 */
namespace iTimeBusinessLayer.IData
{
	public interface Iisys_TV5LinkedCompaniesDTO
	{
        string CMPCODE { get; set; }
	}
}
