/*
 * Declares the read-write property contract for one record keyed by the string OGD_Code. It
 * carries a name, a target, two single flags and four banks of five numbered slots: Fixed, Fixed1,
 * Zoned and Zoned1. Every value-typed member is nullable, so any slot, flag or target can be left
 * unset instead of holding a default. Nothing in the contract ties numbered members together, so
 * keeping, say, OGD_Fixed_A2 and OGD_Fixed_C2 consistent is up to implementers and callers.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface IOvertimeGroupDayDTO
    {
        string OGD_Code { get; set; }
        Char? OGD_Contracted { get; set; }
        Char? OGD_Fixed1_A1 { get; set; }
        Char? OGD_Fixed1_A2 { get; set; }
        Char? OGD_Fixed1_A3 { get; set; }
        Char? OGD_Fixed1_A4 { get; set; }
        Char? OGD_Fixed1_A5 { get; set; }
        Char? OGD_Fixed_A1 { get; set; }
        Char? OGD_Fixed_A2 { get; set; }
        Char? OGD_Fixed_A3 { get; set; }
        Char? OGD_Fixed_A4 { get; set; }
        Char? OGD_Fixed_A5 { get; set; }
        string OGD_Fixed_C1 { get; set; }
        string OGD_Fixed_C2 { get; set; }
        string OGD_Fixed_C3 { get; set; }
        string OGD_Fixed_C4 { get; set; }
        string OGD_Fixed_C5 { get; set; }
        /// <summary>
        /// The Fixed H slots are DateTime? rather than a duration type, so each value carries a
        /// date part as well as a time.
        /// </summary>
        DateTime? OGD_Fixed_H1 { get; set; }
        DateTime? OGD_Fixed_H2 { get; set; }
        DateTime? OGD_Fixed_H3 { get; set; }
        DateTime? OGD_Fixed_H4 { get; set; }
        DateTime? OGD_Fixed_H5 { get; set; }
        string OGD_Name { get; set; }
        Char? OGD_OTTimedTarget { get; set; }
        /// <summary>
        /// The target is DateTime? here but int? in IOvertimeGroupWeekDTO, so moving a target
        /// between the two contracts needs an explicit conversion.
        /// </summary>
        DateTime? OGD_Target_Hours { get; set; }
        Char? OGD_Zoned1_A1 { get; set; }
        Char? OGD_Zoned1_A2 { get; set; }
        Char? OGD_Zoned1_A3 { get; set; }
        Char? OGD_Zoned1_A4 { get; set; }
        Char? OGD_Zoned1_A5 { get; set; }
        Char? OGD_Zoned_A1 { get; set; }
        Char? OGD_Zoned_A2 { get; set; }
        Char? OGD_Zoned_A3 { get; set; }
        Char? OGD_Zoned_A4 { get; set; }
        Char? OGD_Zoned_A5 { get; set; }
        string OGD_Zoned_C1 { get; set; }
        string OGD_Zoned_C2 { get; set; }
        string OGD_Zoned_C3 { get; set; }
        string OGD_Zoned_C4 { get; set; }
        string OGD_Zoned_C5 { get; set; }
        /// <summary>
        /// Zoned slots have two DateTime? members each (F and S), where Fixed slots have one (H).
        /// Copying between Fixed and Zoned banks therefore has no one-to-one field match.
        /// </summary>
        DateTime? OGD_Zoned_F1 { get; set; }
        DateTime? OGD_Zoned_F2 { get; set; }
        DateTime? OGD_Zoned_F3 { get; set; }
        DateTime? OGD_Zoned_F4 { get; set; }
        DateTime? OGD_Zoned_F5 { get; set; }
        DateTime? OGD_Zoned_S1 { get; set; }
        DateTime? OGD_Zoned_S2 { get; set; }
        DateTime? OGD_Zoned_S3 { get; set; }
        DateTime? OGD_Zoned_S4 { get; set; }
        DateTime? OGD_Zoned_S5 { get; set; }
    }

}
