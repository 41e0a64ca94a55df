using System;

namespace iTimeBusinessLayer.IData
{
    // Summary:
    //     Surface for accessing information stored in the Departments class.
    public interface IDepartmentsDTO
    {
        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Aiders property
        //     mapped to the DEP_Aiders column.
        int? DEP_Aiders { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_BudgetMinutes
        //     property mapped to the DEP_BudgetMinutes column.
        int DEP_BudgetMinutes { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_CMP_Code property
        //     mapped to the DEP_CMP_Code column.
        string DEP_CMP_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Code property
        //     mapped to the DEP_Code column.
        string DEP_Code { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Custom1 property
        //     mapped to the DEP_Custom1 column.
        string DEP_Custom1 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_CustomDate1 property
        //     mapped to the DEP_CustomDate1 column.
        DateTime? DEP_CustomDate1 { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Email property
        //     mapped to the DEP_Email column.
        string DEP_Email { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Fri property mapped
        //     to the DEP_Fri column.
        int? DEP_Fri { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Marshalls property
        //     mapped to the DEP_Marshalls column.
        int? DEP_Marshalls { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Mon property mapped
        //     to the DEP_Mon column.
        int? DEP_Mon { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Name property mapped
        //     to the DEP_Name column.
        string DEP_Name { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Sat property mapped
        //     to the DEP_Sat column.
        int? DEP_Sat { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Sun property mapped
        //     to the DEP_Sun column.
        int? DEP_Sun { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Thu property mapped
        //     to the DEP_Thu column.
        int? DEP_Thu { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Training_Budget
        //     property mapped to the DEP_Training_Budget column.
        decimal? DEP_Training_Budget { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Tue property mapped
        //     to the DEP_Tue column.
        int? DEP_Tue { get; set; }

        //
        // Summary:
        //     Gets or sets the default value of the Departments class's DEP_Wed property mapped
        //     to the DEP_Wed column.
        int? DEP_Wed { get; set; }
    }
}
