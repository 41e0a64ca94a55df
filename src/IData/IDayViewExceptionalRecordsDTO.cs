using System;

namespace iTimeBusinessLayer.IData
{
    // Summary:
    //     Surface for accessing information stored in the DayViewExceptionalRecordsDTO
    //     class.
    public interface IDayViewExceptionalRecordsDTO
    {
        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_ID property
        //     mapped to the EXR_ID column.
        //
        // Remarks:
        //     property mapped to the EXR_ID
        int EXR_ID { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXI_Name property
        //     mapped to the EXI_Name column.
        string EXI_Name { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Clock_No property
        //     mapped to the EXR_Clock_No column.
        int EXR_Clock_No { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXI_Code property
        //     mapped to the EXI_Code column.
        int? EXI_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Money property
        //     mapped to the EXR_Money column.
        decimal? EXR_Money { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Minutes property
        //     mapped to the EXR_Minutes column.
        decimal? EXR_Minutes { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Count property
        //     mapped to the EXR_Count column.
        decimal? EXR_Count { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Date property
        //     mapped to the EXR_Date column.
        DateTime? EXR_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Include_In_Total
        //     property mapped to the EXR_Include_In_Total column.
        bool EXR_Include_In_Total { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Is_IHours
        //     property mapped to the EXR_Is_IHours column.
        bool? EXR_Is_IHours { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Is_Locked
        //     property mapped to the EXR_Is_Locked column.
        bool? EXR_Is_Locked { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Is_Authorised1
        //     property mapped to the EXR_Is_Authorised1 column.
        string EXR_Is_Authorised1 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_Is_Authorised2
        //     property mapped to the EXR_Is_Authorised2 column.
        string EXR_Is_Authorised2 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_GeoID property
        //     mapped to the EXR_GeoID column.
        int? EXR_GeoID { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXR_WKD_Code property
        //     mapped to the EXR_WKD_Code column.
        string EXR_WKD_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's CC_Name property
        //     mapped to the CC_Name column.
        string CC_Name { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXI_Colour property
        //     mapped to the EXI_Colour column.
        string EXI_Colour { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's EXI_Locked property
        //     mapped to the EXI_Locked column.
        char EXI_Locked { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_ID property
        //     mapped to the PBS_ID column.
        int PBS_ID { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_PayRateBase
        //     property mapped to the PBS_PayRateBase column.
        int PBS_PayRateBase { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_PayType
        //     property mapped to the PBS_PayType column.
        string PBS_PayType { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_PayValue
        //     property mapped to the PBS_PayValue column.
        int PBS_PayValue { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_PayRateFinal
        //     property mapped to the PBS_PayRateFinal column.
        int PBS_PayRateFinal { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_BillRateBase
        //     property mapped to the PBS_BillRateBase column
        int PBS_BillRateBase { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_BillType
        //     property mapped to the PBS_BillType column.
        string PBS_BillType { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_BillValue
        //     property mapped to the PBS_BillValue column.
        int PBS_BillValue { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's PBS_BillRateFinal
        //     property mapped to the PBS_BillRateFinal column.
        int PBS_BillRateFinal { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's WKD_Name property
        //     mapped to the WKD_Name column.
        string WKD_Name { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the ExceptionalRecords class's CC_Code property
        //     mapped to the CC_Code column.
        string CC_Code { get; set; }
    }
}
