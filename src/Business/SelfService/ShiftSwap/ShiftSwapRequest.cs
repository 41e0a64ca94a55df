using System;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapRequest : IEntity<Shift_Swap_RequestsDTO>
    {
        public Shift_Swap_RequestsDTO data { get; set; }

        public ShiftSwapRequest()
        {
            data = new Shift_Swap_RequestsDTO();
        }

        public ShiftSwapRequest(Shift_Swap_RequestsDTO dto)
        {
            data = dto;
        }

        public ShiftSwapRequest(int clockNo, DateTime shiftDate, bool forCoverGroup, int ruleSet, int shiftCount, string note)
        {
            data = new Shift_Swap_RequestsDTO();
            data.SWR_Clock_No = clockNo;
            data.SWR_Shift_Date = shiftDate;
            data.SWR_For_Cover_Group = forCoverGroup;
            data.SWR_Rule_Set = ruleSet;
            data.SWR_Shift_Count = shiftCount;
            data.SWR_Note = note;
        }

        public void SaveRecord()
        {
            data.Save();
        }

        /// <summary>
        /// Called once processing has finished, whether it succeeded or failed: the request leaves
        /// the processing state, so it is no longer locked.
        /// </summary>
        public void UpdateProcessingResult()
        {
            data.SWR_Processing = false;
            SaveRecord();
        }
    }
}
