/*
 * Holds the clock number, shift date and shift code of one queued slot deletion.
 */
using System;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
   public class ShiftRecordsDelete
    {
        public int clock { get; set; }

        public DateTime shiftDate { get; set; }
            
        public string ShiftCode { get; set; }
    }
}
