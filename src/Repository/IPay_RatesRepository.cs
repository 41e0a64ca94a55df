/*
 * Declares Pay_Rates queries: code and name existence checks, lists for all or one site code, and
 * the rate for a clock number, shift date and shift code.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IPay_RatesRepository
    {
        bool CheckPay_RatesCodeExists(string code);
        bool CheckPay_RatesNameExists(string code, string name);
        List<Pay_Rates> GetListAllPay_Rates();
        List<Pay_Rates> GetListAllPay_RatesForSiteCode(string siteCode);
        Pay_Rates GetPay_RateForSlot(int ClockNumber, DateTime ShiftDate, string ShiftCode);
    }
}
