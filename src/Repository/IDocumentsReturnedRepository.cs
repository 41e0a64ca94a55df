/*
 * Declares DocumentsReturned access keyed by clock number and shift date: lists for one date, a
 * date span or one DOR_DOC_Code, a delete, and ProcessDocument reporting a bool.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System;
    using System.Collections.Generic;
    
    public interface IDocumentsReturnedRepository
    {
        List<DocumentsReturned> GetListAllDocumentsReturnedForClockNumberAndShiftDate(int clockNo, DateTime shiftDate);
        bool ProcessDocument(int clockNo, DateTime ShiftDate, string DocumentName);
        void DeleteForClockNoAndShiftDate(int clockNo, System.DateTime shiftDate);
        /// <summary>
        /// The span's end (shiftTo) comes before its start (shiftfrom), so swapped dates still
        /// compile.
        /// </summary>
        List<DocumentsReturned> GetListAllDocumentsReturnedForClockNoAndShiftDateTo_From(int clockNo, System.DateTime shiftTo, System.DateTime shiftfrom);
        List<DocumentsReturned> GetListAllDocumentsReturnedForDOR_DOC_CodeClockNumberAndShiftDate(int DOR_DOC_Code, int clockNo, System.DateTime shiftDate);
    }
}
