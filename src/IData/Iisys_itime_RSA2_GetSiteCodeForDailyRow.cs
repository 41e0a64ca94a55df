/*
 * Declares a row of site code, site description and a non-nullable SRS_Id.
 */
namespace iTimeBusinessLayer.IData
{
	public interface Iisys_itime_RSA2_GetSiteCodeForDailyRow 
	{
		string SIT_Code {get; set;}
		string SIT_Description {get; set;}
		int SRS_Id {get; set;}
	}
}
