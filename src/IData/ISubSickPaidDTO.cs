/*
 * Declares ten nullable int document slots, SSP_Doc1 to SSP_Doc10, with a code, colour, name and
 * self-service int; SSP_SKP_Code is int?, so it may be null.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISubSickPaidDTO
    {
        int SSP_Code { get; set; }

        string SSP_Colour { get; set; }

        int? SSP_Doc1 { get; set; }

        int? SSP_Doc10 { get; set; }

        int? SSP_Doc2 { get; set; }

        int? SSP_Doc3 { get; set; }

        int? SSP_Doc4 { get; set; }

        int? SSP_Doc5 { get; set; }

        int? SSP_Doc6 { get; set; }

        int? SSP_Doc7 { get; set; }

        int? SSP_Doc8 { get; set; }

        int? SSP_Doc9 { get; set; }

        string SSP_Name { get; set; }

        int SSP_SelfService { get; set; }

        int? SSP_SKP_Code { get; set; }
    }
}
