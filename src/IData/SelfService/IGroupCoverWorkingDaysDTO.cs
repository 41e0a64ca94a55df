/*
 * Declares a GCW_ row of an integer GPC id and a code string.
 */
namespace iTimeBusinessLayer.IData.SelfService
{
	public interface IGroupCoverWorkingDaysDTO
	{
		int GCW_GPC_Id {get; set;}
		string GCW_Code {get; set;}
	}
}
