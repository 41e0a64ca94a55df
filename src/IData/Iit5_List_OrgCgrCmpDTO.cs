/*
 * Declares ORG, CGR and CMP identifiers with names. CGR_ID is int?, so a row may lack it, while
 * ORG_ID is always set.
 */
namespace iTimeBusinessLayer.IData
{
	public interface Iit5_List_OrgCgrCmpDTO 
	{
		int? CGR_ID {get; set;}
		string CGR_Name {get; set;}
		string CMP_Code {get; set;}
		string CMP_Name {get; set;}
		int ORG_ID {get; set;}
		string ORG_Name {get; set;}
	}
}
