/*
 * Declares an integer DBL_Code and a string DBL_Name, both read-write.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IDisabilityListDTO
    {
        int DBL_Code { get; set; }
        string DBL_Name { get; set; }
    }
}
