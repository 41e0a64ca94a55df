/*
 * Links a CMP code string to an int EMT id.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2EMTDTO

    {

		string LC2EMT_CMP_Code { get; set; }

		int LC2EMT_EMT_Id { get; set; }

    }

}
