/*
 * Links a SIT code to a CC code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_Site_Cost_CentresDTO

    {

		string LSCC_CC_Code { get; set; }

		string LSCC_SIT_Code { get; set; }

    }

}
