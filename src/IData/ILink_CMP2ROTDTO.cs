/*
 * Links a CMP code to a ROT code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2ROTDTO

    {

		string LC2R_CMP_Code { get; set; }

		string LC2R_ROT_Code { get; set; }

    }

}
