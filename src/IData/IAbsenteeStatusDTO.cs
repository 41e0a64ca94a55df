/*
 * Read-write contract for an absence status row; unlike the record contracts every field is
 * required, and days are decimal rather than float.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    /// <summary>
    /// Absentee Status DTO
    /// </summary>
    public interface IAbsenteeStatusDTO
    {
        decimal AST_ABR_Days { get; set; }
        int AST_ABR_Id { get; set; }
        int AST_ABR_Time { get; set; }
        int AST_Clock_No { get; set; }
        decimal AST_Days { get; set; }
        int AST_Id { get; set; }
        System.DateTime AST_Shift_Date { get; set; }
        int AST_Time { get; set; }
    }
}
