/*
 * Links a CMP code to an OGW code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2OGWDTO

    {

		string LC2O_CMP_Code { get; set; }

		string LC2O_OGW_Code { get; set; }

    }

}
