/*
 * Links a CMP code string to an int Look code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2LOOKDTO

    {

		string LC2LK_CMP_Code { get; set; }

		int LC2LK_Look_Code { get; set; }

    }

}
