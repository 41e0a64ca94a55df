/*
 * Declares read-write properties with ten nullable int document slots, SAP_Doc1 to SAP_Doc10,
 * beside a code, colour, name and self-service int. SAP_ABP_Code is int?, so it may be null.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISubAbsencePaidDTO
    {
        int? SAP_ABP_Code { get; set; }

        int SAP_Code { get; set; }

        string SAP_Colour { get; set; }

        int? SAP_Doc1 { get; set; }

        /// <summary>
        /// Doc10 follows Doc1 only through alphabetical ordering; the slots run 1 to 10.
        /// </summary>
        int? SAP_Doc10 { get; set; }

        int? SAP_Doc2 { get; set; }

        int? SAP_Doc3 { get; set; }

        int? SAP_Doc4 { get; set; }

        int? SAP_Doc5 { get; set; }

        int? SAP_Doc6 { get; set; }

        int? SAP_Doc7 { get; set; }

        int? SAP_Doc8 { get; set; }

        int? SAP_Doc9 { get; set; }

        string SAP_Name { get; set; }

        int SAP_SelfService { get; set; }
    }
}
