/*
 * Holds one lazily created NotesRepository shared by all callers and reached only through
 * Instance, since the constructor is private.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class NotesRepository
    {
        private static volatile NotesRepository instance;
        private static object syncRoot = new object();

        private NotesRepository() { }

        public static NotesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Re-checking inside the lock keeps concurrent first callers from building
                        // separate instances.
                        if (instance == null)
                        {
                            instance = new NotesRepository();
                        }
                    }
                }

                return instance;
            }
        }
    }
}
