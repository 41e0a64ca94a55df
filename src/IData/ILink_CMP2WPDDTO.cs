/*
 * Links a CMP code to a WPD code, both held as strings.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2WPDDTO

    {

		string LC2WPD_CMP_Code { get; set; }

		string LC2WPD_WPD_Code { get; set; }

    }

}
