using System;

namespace iTimeBusinessLayer.IData
{
    //
    // Summary:
    //     Surface for accessing information stored in the EXCEPTIONALRECORDS class.
    public interface IEXCEPTIONALRECORDSDTO
    {
        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_ID property
        //     mapped to the EXR_ID column.
        int EXR_ID { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Clock_No
        //     property mapped to the EXR_Clock_No column.
        int EXR_Clock_No { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_EXI_Code property
        //     mapped to the EXR_EXI_Code column.
        int? EXR_EXI_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Money property
        //     mapped to the EXR_Money column.
        decimal? EXR_Money { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Mins property
        //     mapped to the EXR_Mins column.
        decimal? EXR_Mins { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Count property
        //     mapped to the EXR_Count column.
        decimal? EXR_Count { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Date property
        //     mapped to the EXR_Date column.
        DateTime? EXR_Date { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Include_In_Total
        //     property mapped to the EXR_Include_In_Total column.
        bool EXR_Include_In_Total { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Is_IHours
        //     property mapped to the EXR_Is_IHours column.
        bool? EXR_Is_IHours { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Is_Locked
        //     property mapped to the EXR_Is_Locked column.
        bool? EXR_Is_Locked { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Is_Authorised1
        //     property mapped to the EXR_Is_Authorised1 column.
        string EXR_Is_Authorised1 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Is_Authorised2
        //     property mapped to the EXR_Is_Authorised2 column.
        string EXR_Is_Authorised2 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_Custom1 property
        //     mapped to the EXR_Custom1 column.
        string EXR_Custom1 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_CC_Code property
        //     mapped to the EXR_CC_Code column.
        string EXR_CC_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_GeoID property
        //     mapped to the EXR_GeoID column.
        int? EXR_GeoID { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALRECORDS class's EXR_WKD_Code
        //     property mapped to the EXR_WKD_Code column.
        string EXR_WKD_Code { get; set; }
    }
}
