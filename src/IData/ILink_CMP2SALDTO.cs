/*
 * Links a CMP code string to an int SAL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2SALDTO

    {

		string LC2SAL_CMP_Code { get; set; }

		int LC2SAL_SAL_Code { get; set; }

    }

}
