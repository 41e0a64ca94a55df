/*
 * Declares a company listing row. It repeats the Iit5_List_OrgCgrCmpDTO members and adds
 * CMP_RsaAvailability plus DEP and SDP codes and names. CGR_ID is its only nullable value type.
 */
namespace iTimeBusinessLayer.IData
{
	public interface Iit5_CompanyList_AllDTO 
	{
		int? CGR_ID {get; set;}
		string CGR_Name {get; set;}
		string CMP_Code {get; set;}
		string CMP_Name {get; set;}
		int CMP_RsaAvailability {get; set;}
		string DEP_Code {get; set;}
		string DEP_Name {get; set;}
		int ORG_ID {get; set;}
		string ORG_Name {get; set;}
		string SDP_Code {get; set;}
		string SDP_Name {get; set;}
	}
}
