/*
 * Lookup entry pairing an int appraisal code with its name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAppraisalListDTO
    {
        int APL_Code { get; set; }
        string APL_Name { get; set; }
    }
}
