namespace iTimeBusinessLayer.IData
{
    //
    // Summary:
    //     Surface for accessing information stored in the EXCEPTIONALITEMSTYPES
    //     class.
    public interface IEXCEPTIONALITEMSTYPESDTO
    {
        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Apportion
        //     property mapped to the EXI_Apportion column.
        int EXI_Apportion { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Code property
        //     mapped to the EXI_Code column.
        //
        // Remarks:
        //     property mapped to the EXI_Code
        int EXI_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Colour
        //     property mapped to the EXI_Colour column.
        string EXI_Colour { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Custom1
        //     property mapped to the EXI_Custom1 column.
        string EXI_Custom1 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Custom2
        //     property mapped to the EXI_Custom2 column.
        string EXI_Custom2 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Custom3
        //     property mapped to the EXI_Custom3 column.
        string EXI_Custom3 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Custom4
        //     property mapped to the EXI_Custom4 column.
        string EXI_Custom4 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Custom5
        //     property mapped to the EXI_Custom5 column.
        string EXI_Custom5 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Include_In_Total
        //     property mapped to the EXI_Include_In_Total column.
        bool EXI_Include_In_Total { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Locked
        //     property mapped to the EXI_Locked column.
        char EXI_Locked { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_MoneyDefault
        //     property mapped to the EXI_MoneyDefault column.
        decimal EXI_MoneyDefault { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the EXCEPTIONALITEMSTYPES class's EXI_Name
        //     property mapped to the EXI_Name column.
        string EXI_Name { get; set; }
    }
}
