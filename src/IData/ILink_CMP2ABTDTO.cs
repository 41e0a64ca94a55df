/*
 * Links a CMP code string to an int ABT code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2ABTDTO

    {

		int LC2ABT_ABT_Code { get; set; }

		string LC2ABT_CMP_Code { get; set; }

    }

}
