/*
 * Declares read-write sick type properties; the member set matches ISickPaidDTO under an SKT_
 * prefix, minus its SKP_Mins and SKP_Shift_Mins.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISickTypesDTO
    {

        char SKT_AllowNegative { get; set; }

        char SKT_AnnualizedHoursReduce { get; set; }

        int SKT_Apportion { get; set; }

        int SKT_Code { get; set; }

        string SKT_Colour { get; set; }

        string SKT_Custom1 { get; set; }

        string SKT_Custom2 { get; set; }

        string SKT_Custom3 { get; set; }

        string SKT_Custom4 { get; set; }

        string SKT_Custom5 { get; set; }

        int? SKT_Grid_Id { get; set; }

        /// <summary>
        /// SKT_include_In_Bradford is the only nullable char here, so it alone among the char
        /// members can be null.
        /// </summary>
        char? SKT_include_In_Bradford { get; set; }

        string SKT_Name { get; set; }

        int SKT_NoRSACoverRequired { get; set; }

        char SKT_POAFWTR { get; set; }

        int SKT_SelfService { get; set; }

        int SKT_TOIL { get; set; }
    }
}
