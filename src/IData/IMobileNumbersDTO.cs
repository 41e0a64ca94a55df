/*
 * Declares a MOB entry with an int id, a TER code and a number string.
 */
namespace iTimeBusinessLayer.IData

{
    public interface IMobileNumbersDTO

    {

		int MOB_Id { get; set; }

		string MOB_TER_Code { get; set; }

		string MOB_Number { get; set; }

    }

}
