/*
 * Links a CMP code string to an int LAN code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2LANDTO

    {

		string LC2LAN_CMP_Code { get; set; }

		int LC2LAN_LAN_Code { get; set; }

    }

}
