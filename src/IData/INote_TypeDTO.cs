/*
 * Declares an NTY entry with an int id, a string code and a description.
 */
namespace iTimeBusinessLayer.IData

{
    public interface INote_TypeDTO

    {

		string NTY_Code { get; set; }

		string NTY_Description { get; set; }

		int NTY_Id { get; set; }

    }

}
