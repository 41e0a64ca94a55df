/*
 * Links a SIT code to an ACT code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_Site_ActivitiesDTO

    {

		string LSAC_ACT_Code { get; set; }

		string LSAC_SIT_Code { get; set; }

    }

}
