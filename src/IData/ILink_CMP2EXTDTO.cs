/*
 * Links a CMP code to a string EXT code and adds per-link settings: an int email type, an email
 * string and four char flags. Three of those flags are nullable.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2EXTDTO

    {

		char LC2EXT_Ami_Untick { get; set; }

		string LC2EXT_CMP_Code { get; set; }

		int LC2EXT_EmailType { get; set; }

		char? LC2EXT_EXT_Authorise { get; set; }

		string LC2EXT_EXT_Code { get; set; }

		char? LC2EXT_EXT_Critical { get; set; }

		string LC2EXT_EXT_Email { get; set; }

		char? LC2EXT_EXT_Raise { get; set; }

    }

}
