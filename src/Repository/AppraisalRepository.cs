/*
 * Hands out one lazily created AppraisalRepository, built on the first read of Instance.
 */
namespace iTimeBusinessLayer.Repository
{
    public sealed class AppraisalRepository
    {
        private static volatile AppraisalRepository instance;

        private AppraisalRepository()
        {

        }

        public static AppraisalRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    // The second null check inside the lock stops two threads that both passed the
                    // first check from each constructing an instance.
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AppraisalRepository();
                    }
                }
                return instance;
            }
        }

        private static object syncRoot = new object();
    }
}
