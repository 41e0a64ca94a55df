/*
 * Links a CMP code string to an int MED code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2MEDDTO

    {

		string LC2MED_CMP_Code { get; set; }

		int LC2MED_MED_Code { get; set; }

    }

}
