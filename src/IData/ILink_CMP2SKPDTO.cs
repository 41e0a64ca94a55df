/*
 * Links a CMP code string to an int SKP code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2SKPDTO

    {

		string LC2SKP_CMP_Code { get; set; }

		int LC2SKP_SKP_Code { get; set; }

    }

}
