/*
 * Declares one query that returns a list of BankDetails for an int clock number.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IBankDetailsRepository
    {
        List<BankDetails> FromClockNumber(int clockno);
    }
}
