/*
 * Links a CMP code string to an int HLT code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2HLTDTO

    {

		string LC2HLT_CMP_Code { get; set; }

		int LC2HLT_HLT_Code { get; set; }

    }

}
