/*
 * Links an SSR id to an HLT code, both held as ints.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_SS2HLTDTO

    {

		int LS2HLT_HLT_Code { get; set; }

		int LS2HLT_SSR_Id { get; set; }

    }

}
