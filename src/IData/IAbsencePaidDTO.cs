/*
 * Read-write contract for a paid absence type: code, name, colour, five custom strings, char and
 * int flags, a float entitlement and optional minute fields.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAbsencePaidDTO
    {
        char ABP_AllowNegative { get; set; }
        char ABP_AnnualizedHoursReduce { get; set; }
        int ABP_Apportion { get; set; }
        int ABP_Code { get; set; }
        string ABP_Colour { get; set; }
        string ABP_Custom1 { get; set; }
        string ABP_Custom2 { get; set; }
        string ABP_Custom3 { get; set; }
        string ABP_Custom4 { get; set; }
        string ABP_Custom5 { get; set; }
        /// <summary>
        /// Entitled is a required float, unlike the nullable int minutes below.
        /// </summary>
        float ABP_Entitled { get; set; }
        int? ABP_Grid_Id { get; set; }
        char? ABP_include_In_Bradford { get; set; }
        /// <summary>
        /// Grid id, Bradford flag, minutes and shift minutes may be null; every other field is
        /// required.
        /// </summary>
        int? ABP_Mins { get; set; }
        string ABP_Name { get; set; }
        int ABP_NoRSACoverRequired { get; set; }
        char ABP_POAFWTR { get; set; }
        int ABP_SelfService { get; set; }
        char? ABP_Shift_Mins { get; set; }
        int ABP_TOIL { get; set; }
    }
}
