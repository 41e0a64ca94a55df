/*
 * Links a CMP code to an OGD code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2OGDDTO

    {

		string LC2O_CMP_Code { get; set; }

		string LC2O_OGD_Code { get; set; }

    }

}
