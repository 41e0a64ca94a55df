/*
 * Holds one lazily created shared SalaryRepository with no operations. Double-checked locking on a
 * volatile field makes concurrent first calls to Instance build a single object, and no setter is
 * given to replace it.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
	public sealed class SalaryRepository
    {
        static object syncRoot = new object();
        static volatile SalaryRepository instance;

        private SalaryRepository()
        {
             
        }

		public static SalaryRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SalaryRepository();
                    }
                }

                return instance;
            }
        }
		
    }
}
