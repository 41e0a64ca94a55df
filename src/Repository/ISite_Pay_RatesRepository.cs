/*
 * Declares an add, a delete and a read of Site_Pay_Rates, all keyed by a site code string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISite_Pay_RatesRepository
    {
        /// <summary>
        /// Takes the pay rates as a list of int ids, under the parameter name payRates.
        /// </summary>
        void AddSite_AddressesListBySiteCode(string siteCode, List<int> payRates);

        void DeleteBySiteCode(string siteCode);

        List<Site_Pay_Rates> GetListSite_Pay_RatesBySiteCode(string siteCode);
    }
}
