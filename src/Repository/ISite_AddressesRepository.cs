/*
 * Declares an add, a delete and a read of Site_Addresses, all keyed by a site code string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISite_AddressesRepository
    {
        /// <summary>
        /// Takes the addresses as a list of int ids.
        /// </summary>
        void AddSite_AddressesListBySiteCode(string siteCode, List<int> addresses);

        void DeleteBySiteCode(string siteCode);

        List<Site_Addresses> GetListSite_AddressesBySiteCode(string siteCode);
    }
}
