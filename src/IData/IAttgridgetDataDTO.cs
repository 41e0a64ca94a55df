/*
 * Declares one attendance-grid row as plain get/set properties: the employee's clock number and
 * names, shift dates and start time, the organisation names, and leave figures for each category.
 * Nothing is computed here, so each value is whatever the implementer or its mapper assigns. The
 * leave figures repeat one shape per category: an int, a double day count and a char period. The
 * req-prefixed set repeats that shape for a second group of figures.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IAttgridgetDataDTO
    {
        /// <summary>
        /// Non-nullable int, so a row cannot leave the clock number unset; it holds 0 if no value
        /// is assigned.
        /// </summary>
        int EMP_ClockNumber { get; set; }
        string EMP_Forename { get; set; }
        string EMP_Surname { get; set; }
        string DYR_WKD_Code { get; set; }
        System.DateTime DYR_Shift_Date { get; set; }
        System.DateTime DYR_Start_Time { get; set; }
        /// <summary>
        /// Typed int here, but string in IAttgridloadDTO and char? in IDailyRecordsDTO, so copying
        /// between these contracts needs an explicit conversion.
        /// </summary>
        int DYR_Clocked_Late { get; set; }
        string EMP_ROT_Code { get; set; }
        System.DateTime DYR_Start_Date { get; set; }
        string ROT_Name { get; set; }
        string CMP_Name { get; set; }
        string DEP_Name { get; set; }
        string SDP_Name { get; set; }
        string CC_Name { get; set; }
        string ACT_Name { get; set; }
        /// <summary>
        /// Start of the int / double Days / char Period pattern; char is non-nullable, so an unset
        /// period is '\0' rather than null.
        /// </summary>
        int Holiday { get; set; }
        double HolidayDays { get; set; }
        char HolidayPeriod { get; set; }
        int Absence { get; set; }
        /// <summary>
        /// Only the absence and sick categories carry a Sub-prefixed int; holiday has none.
        /// </summary>
        int SubAbsence { get; set; }
        double AbsenceDays { get; set; }
        char AbsencePeriod { get; set; }
        int AbsencePaid { get; set; }
        int SubAbsencePaid { get; set; }
        double AbsencePaidDays { get; set; }
        char AbsencePaidPeriod { get; set; }
        int Sick { get; set; }
        int SubSick { get; set; }
        double SickDays { get; set; }
        char SickPeriod { get; set; }
        int SickPaid { get; set; }
        int SubSickPaid { get; set; }
        double SickPaidDays { get; set; }
        char SickPaidPeriod { get; set; }
        /// <summary>
        /// Mirrors the categories above without the Sub-prefixed fields, so the req group has three
        /// members per category instead of four.
        /// </summary>
        int reqHoliday { get; set; }
        double reqHolidayDays { get; set; }
        char reqHolidayPeriod { get; set; }
        int reqAbsence { get; set; }
        double reqAbsenceDays { get; set; }
        char reqAbsencePeriod { get; set; }
        int reqAbsencePaid { get; set; }
        double reqAbsencePaidDays { get; set; }
        char reqAbsencePaidPeriod { get; set; }
        int reqSick { get; set; }
        double reqSickDays { get; set; }
        char reqSickPeriod { get; set; }
        int reqSickPaid { get; set; }
        double reqSickPaidDays { get; set; }
        char reqSickPaidPeriod { get; set; }
        string WKD_Code { get; set; }
        /// <summary>
        /// Typed DateTime rather than a number, so anything totalling hours must convert it first.
        /// </summary>
        System.DateTime WKD_Contracted_Hours { get; set; }

    }
}
