/*
 * Declares ten nullable int document slots, SST_Doc1 to SST_Doc10, with a code, colour, name and
 * self-service int; SST_SKT_Code is int? and may be null.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISubSickTypesDTO
    {
        /// <summary>
        /// This SST_Code is an int while ISite_Status_TypeDTO declares a string SST_Code, so a
        /// class implementing both needs explicit interface implementation for one.
        /// </summary>
        int SST_Code { get; set; }

        string SST_Colour { get; set; }

        int? SST_Doc1 { get; set; }

        int? SST_Doc10 { get; set; }

        int? SST_Doc2 { get; set; }

        int? SST_Doc3 { get; set; }

        int? SST_Doc4 { get; set; }

        int? SST_Doc5 { get; set; }

        int? SST_Doc6 { get; set; }

        int? SST_Doc7 { get; set; }

        int? SST_Doc8 { get; set; }

        int? SST_Doc9 { get; set; }

        string SST_Name { get; set; }

        int SST_SelfService { get; set; }

        int? SST_SKT_Code { get; set; }
    }
}
