/*
 * Declares the read-write property contract for swap request records. Every value-type member is
 * non-nullable, so unset ints read 0, bools read false and dates read DateTime.MinValue; only the
 * two string members can hold null.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IShift_Swap_RequestsDTO
    {

        int SWR_ID { get; set; }

        int SWR_Clock_No { get; set; }

        DateTime SWR_Shift_Date { get; set; }

        int SWR_Shift_Count { get; set; }

        int SWR_Rule_Set { get; set; }

        int SWR_Request_Cover_Clock_No { get; set; }

        int SWR_Request_Swap_Link { get; set; }

        bool SWR_Confirm_Link { get; set; }

        DateTime SWR_Date_Raised { get; set; }

        bool SWR_Processing { get; set; }

        string SWR_Note { get; set; }

        /// <summary>
        /// SWR_Grouped_Cover_Request_Link is a string, while SWR_Request_Swap_Link is an int.
        /// </summary>
        string SWR_Grouped_Cover_Request_Link { get; set; }

        bool SWR_For_Cover_Group { get; set; }
    }
}
