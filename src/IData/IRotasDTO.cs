/*
 * Declares the read-write contract for one record keyed by ROT_Code. It holds a company code and
 * name, ten custom strings, an optional date and day count, and flexi limits as int?. It also
 * carries current and previous WRD numbers and rotation length, level, alias and parent.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public interface IRotasDTO
    {
        string ROT_CMP_Code { get; set; }
        string ROT_Code { get; set; }
        string ROT_Current_WKD { get; set; }
        /// <summary>
        /// The current and previous WRD numbers are non-nullable ints, so they always hold a value.
        /// </summary>
        int ROT_Current_WRD_No { get; set; }
        string ROT_Custom1 { get; set; }
        /// <summary>
        /// Custom10 is declared after Custom1. Declaration order has no effect on an interface.
        /// </summary>
        string ROT_Custom10 { get; set; }
        string ROT_Custom2 { get; set; }
        string ROT_Custom3 { get; set; }
        string ROT_Custom4 { get; set; }
        string ROT_Custom5 { get; set; }
        string ROT_Custom6 { get; set; }
        string ROT_Custom7 { get; set; }
        string ROT_Custom8 { get; set; }
        string ROT_Custom9 { get; set; }
        DateTime? ROT_Date { get; set; }
        int? ROT_Days { get; set; }
        int? ROT_Flexi_Carry { get; set; }
        int? ROT_Flexi_Max { get; set; }
        int? ROT_Flexi_Min { get; set; }
        string ROT_Flexi_Period { get; set; }
        /// <summary>
        /// ROT_IsRSASiteRota is a non-nullable char, not bool or Char?.
        /// </summary>
        char ROT_IsRSASiteRota { get; set; }
        string ROT_Name { get; set; }
        /// <summary>
        /// ROT_OGW_Code has the same string type as IOvertimeGroupWeekDTO.OGW_Code.
        /// </summary>
        string ROT_OGW_Code { get; set; }
        int ROT_Previous_WRD_No { get; set; }
        int ROT_RotationLength { get; set; }
        int ROT_RotationLevel { get; set; }
        string ROT_RotationLevelAlias { get; set; }
        string ROT_RotationParentRota { get; set; }
    }

}
