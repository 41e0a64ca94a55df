/*
 * Declares a row keyed by integer DOR_Id; its clock number, DOR_DOC_Code and shift date are
 * nullable.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDocumentsReturnedDTO
    {
        int? DOR_Clock_No { get; set; }
        int? DOR_DOC_Code { get; set; }
        int DOR_Id { get; set; }
        DateTime? DOR_Shift_Date { get; set; }
        string DOR_WKD_Code { get; set; }
    }
}
