/*
 * Lazily created shared education repository, built with double-checked locking, with no setter
 * and no queries.
 */
namespace iTimeBusinessLayer.Repository
{
    using welrobex.Common.Data;

    public sealed class EducationRepository
    {
        /// <summary>
        /// Volatile so the unlocked check in Instance sees the published object.
        /// </summary>
        private static volatile EducationRepository instance;
        private static object syncRoot = new object();

        private EducationRepository()
        {
        }

        public static EducationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EducationRepository();
                        }
                    }
                }
                return instance;
            }
        }

    }
}
