/*
 * Links a CMP code string to an int CGR id.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2CGRDTO

    {

		int LC2CGR_CGR_ID { get; set; }

		string LC2CGR_CMP_Code { get; set; }

    }

}
