/*
 * Declares read-write clock number properties; TCN_Code and TCN_LastUpdate are non-nullable, while
 * TCN_ClockNumber, TCN_PersonType and TCN_PAE_ID are nullable ints.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface ITerminal_ClockNumbersDTO
    {
        int TCN_Code { get; set; }
        string TCN_TER_Code { get; set; }
        int? TCN_ClockNumber { get; set; }
        int? TCN_PersonType { get; set; }
        string TCN_ACS_Code { get; set; }
        int? TCN_PAE_ID { get; set; }
        DateTime TCN_LastUpdate { get; set; }

    }
}
