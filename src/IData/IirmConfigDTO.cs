/*
 * Declares an IRM_ key/value row carrying a company code and a numeric company ID.
 */
namespace iTimeBusinessLayer.IData
{
	public interface IirmConfigDTO 
	{
		string IRM_ItimeCompanyCode {get; set; }
		string IRM_Key {get; set; }
		int IRM_ReslinkCompanyID {get; set; }
		string IRM_Value {get; set; }
	}
}
