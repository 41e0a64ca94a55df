/*
 * Links a CMP code string to an int DOC code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2DOCDTO

    {

		string LC2DOC_CMP_Code { get; set; }

		int LC2DOC_DOC_Code { get; set; }

    }

}
