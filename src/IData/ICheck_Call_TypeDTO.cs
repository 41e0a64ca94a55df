/*
 * Pairs a type code with its description, both strings.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICheck_Call_TypeDTO
    {
        string CCT_Code { get; set; }
        string CCT_Description { get; set; }
    }
}
