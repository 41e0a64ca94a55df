/*
 * Links a CMP code string to an int TRL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2TRLDTO

    {

		string LC2TRL_CMP_Code { get; set; }

		int LC2TRL_TRL_Code { get; set; }

    }

}
