/*
 * Links a CMP code string to an int TEM id.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2TEMDTO

    {

		string LC2TEM_CMP_Code { get; set; }

		int LC2TEM_TEM_ID { get; set; }

    }

}
