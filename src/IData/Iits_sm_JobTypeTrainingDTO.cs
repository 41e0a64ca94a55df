/*
 * Declares a TRL_ row with an int code, a name, a cycle and a TRT code, plus LC2TRL_CMP_Code.
 */
namespace iTimeBusinessLayer.IData
{

	public interface Iits_sm_JobTypeTrainingDTO
	{
		string LC2TRL_CMP_Code { get; set; }
		int TRL_Code { get; set; }
		string TRL_Name { get; set; }
		string TRL_Training_Cycle { get; set; }
		string TRL_TRT_Code { get; set; }
	}
}
