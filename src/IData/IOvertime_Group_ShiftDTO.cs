/*
 * Declares the read-write property contract for a record keyed by OGS_Code, member for member the
 * same shape as IOvertimeGroupDayDTO with the prefix OGD replaced by OGS. That includes the name,
 * the target, the two single flags and the Fixed, Fixed1, Zoned and Zoned1 banks of five slots.
 * Every value-typed member is nullable. Because the shapes match exactly, one record can be copied
 * to the other by swapping prefixes, and no type conversion is needed.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;
    public interface IOvertime_Group_ShiftDTO
    {
        string OGS_Code { get; set; }
        Char? OGS_Contracted { get; set; }
        Char? OGS_Fixed1_A1 { get; set; }
        Char? OGS_Fixed1_A2 { get; set; }
        Char? OGS_Fixed1_A3 { get; set; }
        Char? OGS_Fixed1_A4 { get; set; }
        Char? OGS_Fixed1_A5 { get; set; }
        Char? OGS_Fixed_A1 { get; set; }
        Char? OGS_Fixed_A2 { get; set; }
        Char? OGS_Fixed_A3 { get; set; }
        Char? OGS_Fixed_A4 { get; set; }
        Char? OGS_Fixed_A5 { get; set; }
        string OGS_Fixed_C1 { get; set; }
        string OGS_Fixed_C2 { get; set; }
        string OGS_Fixed_C3 { get; set; }
        string OGS_Fixed_C4 { get; set; }
        string OGS_Fixed_C5 { get; set; }
        /// <summary>
        /// As in the day contract, these H slots are DateTime?, so each holds a full date and time.
        /// </summary>
        DateTime? OGS_Fixed_H1 { get; set; }
        DateTime? OGS_Fixed_H2 { get; set; }
        DateTime? OGS_Fixed_H3 { get; set; }
        DateTime? OGS_Fixed_H4 { get; set; }
        DateTime? OGS_Fixed_H5 { get; set; }
        string OGS_Name { get; set; }
        Char? OGS_OTTimedTarget { get; set; }
        DateTime? OGS_Target_Hours { get; set; }
        Char? OGS_Zoned1_A1 { get; set; }
        Char? OGS_Zoned1_A2 { get; set; }
        Char? OGS_Zoned1_A3 { get; set; }
        Char? OGS_Zoned1_A4 { get; set; }
        Char? OGS_Zoned1_A5 { get; set; }
        Char? OGS_Zoned_A1 { get; set; }
        Char? OGS_Zoned_A2 { get; set; }
        Char? OGS_Zoned_A3 { get; set; }
        Char? OGS_Zoned_A4 { get; set; }
        Char? OGS_Zoned_A5 { get; set; }
        string OGS_Zoned_C1 { get; set; }
        string OGS_Zoned_C2 { get; set; }
        string OGS_Zoned_C3 { get; set; }
        string OGS_Zoned_C4 { get; set; }
        string OGS_Zoned_C5 { get; set; }
        /// <summary>
        /// Each Zoned slot pairs an F and an S DateTime?, and both may be null independently. The
        /// contract does not require one to precede the other.
        /// </summary>
        DateTime? OGS_Zoned_F1 { get; set; }
        DateTime? OGS_Zoned_F2 { get; set; }
        DateTime? OGS_Zoned_F3 { get; set; }
        DateTime? OGS_Zoned_F4 { get; set; }
        DateTime? OGS_Zoned_F5 { get; set; }
        DateTime? OGS_Zoned_S1 { get; set; }
        DateTime? OGS_Zoned_S2 { get; set; }
        DateTime? OGS_Zoned_S3 { get; set; }
        DateTime? OGS_Zoned_S4 { get; set; }
        DateTime? OGS_Zoned_S5 { get; set; }
    }

}
