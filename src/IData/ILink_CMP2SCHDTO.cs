/*
 * Links a CMP code to an SCH code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2SCHDTO

    {

		string LC2SCH_CMP_Code { get; set; }

		string LC2SCH_SCH_Code { get; set; }

    }

}
