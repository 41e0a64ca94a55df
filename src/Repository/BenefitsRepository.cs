/*
 * Keeps one BenefitsRepository, created lazily on first access to Instance and returned to all
 * callers after that.
 */
namespace iTimeBusinessLayer.Repository
{
    public sealed class BenefitsRepository
    {
        /// <summary>
        /// Volatile, so a thread reading it outside the lock sees the object another thread
        /// finished building.
        /// </summary>
        private static volatile BenefitsRepository instance;

        private BenefitsRepository()
        {

        }

        public static BenefitsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new BenefitsRepository();
                    }
                }
                return instance;
            }
        }

        private static object syncRoot = new object();
    }
}
