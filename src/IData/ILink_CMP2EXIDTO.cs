/*
 * Links a CMP code string to an int EXI code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2EXIDTO

    {

		string LC2EXI_CMP_Code { get; set; }

		int LC2EXI_EXI_Code { get; set; }

    }

}
