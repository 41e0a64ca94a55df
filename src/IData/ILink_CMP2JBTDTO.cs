/*
 * Links a CMP code string to an int JBT code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2JBTDTO

    {

		string LC2JBT_CMP_Code { get; set; }

		int LC2JBT_JBT_Code { get; set; }

    }

}
