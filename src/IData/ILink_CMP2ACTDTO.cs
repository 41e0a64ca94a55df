/*
 * Links a CMP code string to an int ACT id.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2ACTDTO

    {

		int LC2ACT_ACT_ID { get; set; }

		string LC2ACT_CMP_Code { get; set; }

    }

}
