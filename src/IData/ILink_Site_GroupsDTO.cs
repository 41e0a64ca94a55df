/*
 * Links a SIT code to an SGR code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_Site_GroupsDTO

    {

		string LSGR_SGR_Code { get; set; }

		string LSGR_SIT_Code { get; set; }

    }

}
