/*
 * Declares a read-write contract for one logged entry. It holds a terminal code, clock number,
 * badge, swipe, function, data, reference and key-value strings, and separate clocked and logged
 * date and time values.
 */
namespace iTimeBusinessLayer.IData
{
    using System;
    public interface IPollDTO
    {
        int PLL_Id { get; set; }
        string PLL_TER_Code { get; set; }
        int PLL_Clock_No { get; set; }
        string PLL_Badge_Id { get; set; }
        string PLL_Swipe { get; set; }
        string PLL_Function { get; set; }
        string PLL_Data { get; set; }
        /// <summary>
        /// All four DateTime members are non-nullable, unlike most dates in these contracts, so an
        /// implementer must always hold a value for each.
        /// </summary>
        DateTime PLL_Clocked_Date { get; set; }
        DateTime PLL_Clocked_Time { get; set; }
        DateTime PLL_Logged_Date { get; set; }
        DateTime PLL_Logged_Time { get; set; }
        string PLL_Reference { get; set; }
        string PLL_CLI_Number { get; set; }
        string PLL_KVP { get; set; }
    }
}
