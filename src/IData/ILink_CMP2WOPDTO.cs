/*
 * Links a CMP code to a WOP code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2WOPDTO

    {

		string LC2WOP_CMP_Code { get; set; }

		string LC2WOP_WOP_Code { get; set; }

    }

}
