/*
 * Links a CMP code string to an int AGL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2AGLDTO

    {

		int LC2AGL_AGL_Code { get; set; }

		string LC2AGL_CMP_Code { get; set; }

    }

}
