using System;

namespace iTimeBusinessLayer.IData
{
    // Summary:
    //     Surface for accessing information stored in the DayViewOvertimeDailyDTO
    //     class.
    public interface IDayViewOvertimeDailyDTO
    {
        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Authorised property
        //     mapped to the OTD_Authorised column.
        char? OTD_Authorised { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Authorised1 property
        //     mapped to the OTD_Authorised1 column.
        char? OTD_Authorised1 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Code property
        //     mapped to the OTD_Code column.
        int OTD_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Factor property
        //     mapped to the OTD_Factor column.
        int? OTD_Factor { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Finish_Date
        //     property mapped to the OTD_Finish_Date column.
        DateTime? OTD_Finish_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Finish_Time
        //     property mapped to the OTD_Finish_Time column.
        DateTime? OTD_Finish_Time { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Id property
        //     mapped to the OTD_Id column.
        string OTD_Id { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Mins property
        //     mapped to the OTD_Mins column.
        int? OTD_Mins { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Start_Date property
        //     mapped to the OTD_Start_Date column.
        DateTime? OTD_Start_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Start_Time property
        //     mapped to the OTD_Start_Time column.
        DateTime? OTD_Start_Time { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_Type property
        //     mapped to the OTD_Type column.
        string OTD_Type { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OTD_WKD_Code property
        //     mapped to the OTD_WKD_Code column.
        string OTD_WKD_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's CC_Code property
        //     mapped to the CC_Code column.
        string CC_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's CC_Name property
        //     mapped to the CC_Name column.
        string CC_Name { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's ACT_Name property
        //     mapped to the ACT_Name column.
        string ACT_Name { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's OVC_Name property
        //     mapped to the OVC_Name column.
        string OVC_Name { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_ID property
        //     mapped to the PBS_ID column.
        int PBS_ID { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_PayRateBase
        //     property mapped to the PBS_PayRateBase column.
        decimal PBS_PayRateBase { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_PayType property
        //     mapped to the PBS_PayType column.
        char PBS_PayType { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_PayValue property
        //     mapped to the PBS_PayValue column.
        int PBS_PayValue { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_PayRateFinal
        //     property mapped to the PBS_PayRateFinal column.
        decimal PBS_PayRateFinal { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_BillRateBase
        //     property mapped to the PBS_BillRateBase column
        decimal PBS_BillRateBase { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_BillType property
        //     mapped to the PBS_BillType column.
        char PBS_BillType { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_BillValue property
        //     mapped to the PBS_BillValue column.
        int PBS_BillValue { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's PBS_BillRateFinal
        //     property mapped to the PBS_BillRateFinal column.
        decimal PBS_BillRateFinal { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the OvertimeDaily class's WKD_Name property
        //     mapped to the WKD_Name column.
        string WKD_Name { get; set; }
    }
}
