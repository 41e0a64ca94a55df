/*
 * Declares an int code and a name for a vehicle car grade.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IVehicleCarGradeDTO
    {
        int VCG_Code { get; set; }
        string VCG_Name { get; set; }
    }
}
