/*
 * Links a CMP code string to an int CNT id.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2CNTDTO

    {

		string LC2CNT_CMP_Code { get; set; }

		int LC2CNT_CNT_Id { get; set; }

    }

}
