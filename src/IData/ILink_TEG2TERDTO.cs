/*
 * Links a TEG code to a TER code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_TEG2TERDTO

    {

		string LT2T_TEG_Code { get; set; }

		string LT2T_TER_Code { get; set; }

    }

}
