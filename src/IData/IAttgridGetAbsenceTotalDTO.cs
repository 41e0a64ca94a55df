/*
 * Absence total row; having no access modifier, the interface is visible only inside its assembly,
 * and days are a double.
 */
namespace iTimeBusinessLayer.IData
{
    interface IAttgridGetAbsenceTotalDTO
    {
        string A_TYPE { get; set; }
        int A_Time { get; set; }
        int A_Time_Unpaid { get; set; }
        char A_Period { get; set; }
        double A_Days { get; set; }
        int A_Code { get; set; }
    }
}
