using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Day-view row for one shift record. Planned start and finish, and actual clock-in and
    /// clock-out, are each held as a separate date and time pair, and every one of these may be
    /// null. A consumer combining a pair must therefore handle a missing half rather than assume
    /// both parts are present. SHR_Shift_Date, by contrast, is a non-nullable DateTime, so every
    /// row carries a shift date even when all the other times are null. That also means the shift
    /// date can differ from the start or finish dates. SHR_SeqNo is a non-nullable int alongside
    /// the clock number and shift date, and SHR_Minutes and SHR_Bonus are also non-nullable, so
    /// readers always get a number for them. SHR_Week_No may be null. The tolerance values are
    /// DateTime? rather than counts of minutes, so they hold points in time and not offsets.
    /// SHR_Clocked_Late is a nullable char, so it has a third state besides set and unset. WKD_Name
    /// is carried beside SHR_WKD_Code for display in the day view.
    /// </summary>
    public interface IDayViewShiftRecordsDTO
    {
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Clock_No property
        //     mapped to the SHR_Clock_No column.
        int SHR_Clock_No { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Shift_Date property
        //     mapped to the SHR_Shift_Date column.
        DateTime SHR_Shift_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_WKD_Code property
        //     mapped to the SHR_WKD_Code column.
        string SHR_WKD_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Minutes property
        //     mapped to the SHR_Minutes column.
        int SHR_Minutes { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Week_No property
        //     mapped to the SHR_Week_No column.
        int? SHR_Week_No { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Notes property
        //     mapped to the SHR_Notes column.
        string SHR_Notes { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Clocked_Late
        //     property mapped to the SHR_Clocked_Late column.
        char? SHR_Clocked_Late { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Bonus property
        //     mapped to the SHR_Bonus column.
        decimal SHR_Bonus { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Start_Date property
        //     mapped to the SHR_Start_Date column.
        DateTime? SHR_Start_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Start_Time property
        //     mapped to the SHR_Start_Time column.
        DateTime? SHR_Start_Time { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Finish_Date property
        //     mapped to the SHR_Finish_Date column.
        DateTime? SHR_Finish_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Finish_Time property
        //     mapped to the SHR_Finish_Time column.
        DateTime? SHR_Finish_Time { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_ClockIn_Date property
        //     mapped to the SHR_ClockIn_Date column.
        DateTime? SHR_ClockIn_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_ClockIn_Time property
        //     mapped to the SHR_ClockIn_Time column.
        DateTime? SHR_ClockIn_Time { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_ClockOut_Date
        //     property mapped to the SHR_ClockOut_Date column.
        DateTime? SHR_ClockOut_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_ClockOut_Time
        //     property mapped to the SHR_ClockOut_Time column.
        DateTime? SHR_ClockOut_Time { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_OGS_Code property
        //     mapped to the SHR_OGS_Code column.
        string SHR_OGS_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_SeqNo property
        //     mapped to the SHR_SeqNo column.
        int SHR_SeqNo { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Tolerance_Before
        //     property mapped to the SHR_Tolerance_Before column.
        DateTime? SHR_Tolerance_Before { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Tolerance_After
        //     property mapped to the SHR_Tolerance_After column.
        DateTime? SHR_Tolerance_After { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's SHR_Creation_Date
        //     property mapped to the SHR_Creation_Date column.
        DateTime? SHR_Creation_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ShiftRecords class's WKD_Name property
        //     mapped to the WKD_Name column.
        string WKD_Name { get; set; }
    }
}
