/*
 * Exposes one lazily created shared repository for the Link_CMP2ZON table, whose single operation
 * deletes links to companies outside a caller-supplied SQL set.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Link_CMP2ZONRepository : ILink_CMP2ZONRepository
    {
        private static object syncRoot = new object();
        private static volatile ILink_CMP2ZONRepository instance;

        private Link_CMP2ZONRepository() { }

        public static ILink_CMP2ZONRepository Instance
        {
            get
            {
                // Double-checked locking creates one instance even when first calls race, and the
                // setter can later replace it.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2ZONRepository();
                        }
                    }
                }

                return instance;
            }
            set =>instance = value;
        }

        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            // The argument is spliced verbatim into NOT IN and must be SQL returning company
            // codes. Zone links to any company not in that result are removed.
            string where = $"WHERE LC2ZON_CMP_Code NOT IN ({liveCompaniesSql})";
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2ZONDTO>(customSQLString: where);
        }
    }
}
