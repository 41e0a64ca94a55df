/*
 * Read-write contract with an int id, a string code and a description, and two decimal rates.
 * Decimal keeps the rates exact in base ten.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IPay_RatesDTO
    {
        string PRA_Code { get; set; }
        string PRA_Description { get; set; }
        int PRA_Id { get; set; }
        decimal PRA_Rate_1 { get; set; }
        decimal PRA_Rate_2 { get; set; }
    }
}
