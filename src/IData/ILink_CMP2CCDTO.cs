/*
 * Links a CMP code to a CC code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2CCDTO

    {

		string LC2CC_CC_Code { get; set; }

		string LC2CC_CMP_Code { get; set; }

    }

}
