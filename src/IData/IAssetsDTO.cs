/*
 * Read-write contract for an asset: badge id, an int clock number, description and name, plus
 * where it was logged by location code, date, time, terminal and optional reader character.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IAssetsDTO
    {
        string AST_Badge_Id { get; set; }
        int AST_ClockNumber { get; set; }
        string AST_Description { get; set; }
        string AST_LOC_Code { get; set; }
        Nullable<System.DateTime> AST_LOC_Date { get; set; }
        Nullable<System.DateTime> AST_LOC_Time { get; set; }
        string AST_Logged_To { get; set; }
        string AST_Name { get; set; }
        string AST_TER_Code { get; set; }
        Nullable<char> AST_TER_Reader { get; set; }
    }
}
