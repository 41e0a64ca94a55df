/*
 * Repeats the four FGM properties and adds seven TER properties in one flat row. FGM_TER_Key and
 * TER_Key are separate settable ints, and nothing here keeps them equal.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IFireGroup_MembersTerminalsDTO

    {

		int FGM_FGD_Id { get; set; }

		int FGM_TER_Key { get; set; }

		char? FGM_Trigger_Doors { get; set; }

		char? FGM_Trigger_Reports { get; set; }

		string TER_Code { get; set; }

		string TER_Description { get; set; }

		char? TER_FireTrigger { get; set; }

		int TER_Key { get; set; }

		string TER_Make_Type { get; set; }

		string TER_ZON_Code1 { get; set; }

		string TER_ZON_Code2 { get; set; }

    }

}
