/*
 * Links a CMP code string to an int SKT code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2SKTDTO

    {

		string LC2SKT_CMP_Code { get; set; }

		int LC2SKT_SKT_Code { get; set; }

    }

}
