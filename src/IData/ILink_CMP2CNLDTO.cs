/*
 * Links a CMP code string to an int CNL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2CNLDTO

    {

		string LC2CNL_CMP_Code { get; set; }

		int LC2CNL_CNL_Code { get; set; }

    }

}
