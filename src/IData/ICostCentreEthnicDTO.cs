/*
 * Links a cost-centre code to an int id with a string value.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICostCentreEthnicDTO
    {
        string CCE_CC_Code { get; set; }

        int CCE_ETH_Id { get; set; }

        string CCE_Value { get; set; }
    }
}
