/*
 * Declares read-write properties for sick-paid settings, with no logic. Several members are typed
 * char or char? rather than bool, so their meaning rests on the character stored, and SKP_Code is
 * a non-nullable int.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ISickPaidDTO
    {

        char SKP_AllowNegative { get; set; }

        char SKP_AnnualizedHoursReduce { get; set; }

        int SKP_Apportion { get; set; }

        int SKP_Code { get; set; }

        string SKP_Colour { get; set; }

        string SKP_Custom1 { get; set; }

        string SKP_Custom2 { get; set; }

        string SKP_Custom3 { get; set; }

        string SKP_Custom4 { get; set; }

        string SKP_Custom5 { get; set; }

        int? SKP_Grid_Id { get; set; }

        /// <summary>
        /// SKP_include_In_Bradford and SKP_Shift_Mins are the only char? members, so they alone
        /// among the char members can be left unset.
        /// </summary>
        char? SKP_include_In_Bradford { get; set; }

        int? SKP_Mins { get; set; }

        string SKP_Name { get; set; }

        int SKP_NoRSACoverRequired { get; set; }

        char SKP_POAFWTR { get; set; }

        int SKP_SelfService { get; set; }

        char? SKP_Shift_Mins { get; set; }

        int SKP_TOIL { get; set; }
    }
}
