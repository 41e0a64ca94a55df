/*
 * Links a CMP code to an OVC code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2OVCDTO

    {

		string LC2OVC_CMP_Code { get; set; }

		string LC2OVC_OVC_Code { get; set; }

    }

}
