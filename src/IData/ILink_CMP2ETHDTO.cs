/*
 * Links a CMP code string to an int ETH code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2ETHDTO

    {

		string LC2ETH_CMP_Code { get; set; }

		int LC2ETH_ETH_Code { get; set; }

    }

}
