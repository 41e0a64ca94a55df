/*
 * Links a CMP code string to an int DBL code.
 */
namespace iTimeBusinessLayer.IData

{
    public interface ILink_CMP2DBLDTO

    {

		string LC2DBL_CMP_Code { get; set; }

		int LC2DBL_DBL_Code { get; set; }

    }

}
