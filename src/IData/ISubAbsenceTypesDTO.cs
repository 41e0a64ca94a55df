/*
 * Declares the same shape as ISubAbsencePaidDTO under an SAT_ prefix: ten nullable int document
 * slots, a nullable SAT_ABT_Code, and a code, colour, name and self-service int.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISubAbsenceTypesDTO
    {
        int? SAT_ABT_Code { get; set; }

        int SAT_Code { get; set; }

        string SAT_Colour { get; set; }

        int? SAT_Doc1 { get; set; }

        int? SAT_Doc10 { get; set; }

        int? SAT_Doc2 { get; set; }

        int? SAT_Doc3 { get; set; }

        int? SAT_Doc4 { get; set; }

        int? SAT_Doc5 { get; set; }

        int? SAT_Doc6 { get; set; }

        int? SAT_Doc7 { get; set; }

        int? SAT_Doc8 { get; set; }

        int? SAT_Doc9 { get; set; }

        string SAT_Name { get; set; }

        int SAT_SelfService { get; set; }
    }
}
