/*
 * Links a CMP code string to an int ABP code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2ABPDTO

    {

		int LC2ABP_ABP_Code { get; set; }

		string LC2ABP_CMP_Code { get; set; }

    }

}
