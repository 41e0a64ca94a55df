/*
 * Links a CMP code string to an int REL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2RELDTO

    {

		string LC2REL_CMP_Code { get; set; }

		int LC2REL_REL_Code { get; set; }

    }

}
