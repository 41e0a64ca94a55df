/*
 * Links a SIT code to CMP, DEP and SDP codes, all four held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_Site_StructureDTO

    {

		string LSST_CMP_Code { get; set; }

		string LSST_DEP_Code { get; set; }

		string LSST_SDP_Code { get; set; }

		string LSST_SIT_Code { get; set; }

    }

}
