/*
 * Links a CMP code to a ZON code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2ZONDTO

    {

		string LC2ZON_CMP_Code { get; set; }

		string LC2ZON_ZON_Code { get; set; }

    }

}
