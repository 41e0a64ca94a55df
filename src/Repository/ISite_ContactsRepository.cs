/*
 * Declares an add, a delete and a read of Site_Contacts, all keyed by a site code string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISite_ContactsRepository
    {
        /// <summary>
        /// Takes the contacts as a list of int ids.
        /// </summary>
        void AddSite_ContactsListBySiteCode(string siteCode, List<int> contacts);

        void DeleteBySiteCode(string siteCode);

        List<Site_Contacts> GetListSite_ContactsBySiteCode(string siteCode);
    }
}
