/*
 * Pairs an int condition code with its name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IConditionListDTO
    {
        int CNL_Code { get; set; }
        string CNL_Name { get; set; }
    }
}
