/*
 * Links a CMP code to an OGS code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2OGSDTO

    {

		string LC2O_CMP_Code { get; set; }

		string LC2O_OGS_Code { get; set; }

    }

}
