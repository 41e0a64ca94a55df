/*
 * Pairs a button code with a cost-centre code, both strings.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IButtonDTO
    {
        string BUT_CC_Code { get; set; }
        string BUT_Code { get; set; }
    }
}
