/*
 * Looks up a product by its exact name and reports whether no product has it, the product is
 * archived, or it is in use. The repository is reached through Instance, which builds it on first
 * use unless another implementation has been assigned.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class ProductRepository : IProductRepository
    {
        private static volatile IProductRepository instance;

        private ProductRepository() { }

        public static IProductRepository Instance
        {
            get
            {
                // Double-checked locking: once an instance exists the lock is skipped, and the
                // second test inside the lock stops two threads that both saw null from each
                // building one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ProductRepository();
                    }
                }
                return instance;
            }
            // Assigning replaces the shared instance for every later caller, and the getter then
            // returns the assigned object.
            set { instance = value; }
        }

        private static object syncRoot = new Object();

        public int CheckProductNameExists(string name)
        {
            List<DataParameter> parms = new List<DataParameter>();
            parms.Add(new DataParameter("name", name));
            ProductDTO dto = DataLayer.GetDataLayer.GetObject<ProductDTO>(null, null, null, "WHERE PRO_Name = @name", null, parms.ToArray());

            // The result is 0 when no row matches, -1 when the match's archived flag is anything
            // other than 'N' (a flag of 'Y' gives -1), and otherwise the product id.
            if (dto == null)
                return 0;

            if (dto.PRO_Archived != 'N')
                return -1;

            return dto.PRO_Id;
        }
    }
}
