/*
 * Declares an FGM row with two int keys and two optional char trigger flags.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IFireGroup_MembersDTO

    {

		int FGM_FGD_Id { get; set; }

		int FGM_TER_Key { get; set; }

		char? FGM_Trigger_Doors { get; set; }

		char? FGM_Trigger_Reports { get; set; }

    }

}
