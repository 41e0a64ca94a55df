/*
 * Links an ORG id to a CGR id, both held as ints.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_ORG2CGRDTO

    {

		int LO2C_CGR_ID { get; set; }

		int LO2C_ORG_ID { get; set; }

    }

}
