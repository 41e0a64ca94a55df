/*
 * Lookup entry pairing an int allergy code with its name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAllergyListDTO
    {
        int AGL_Code { get; set; }
        string AGL_Name { get; set; }
    }
}
