/*
 * Holds one lazily built BusinessQualificationsRepository that Instance creates on first use and
 * then reuses.
 */
namespace iTimeBusinessLayer.Repository
{
    public sealed class BusinessQualificationsRepository
    {
        private static volatile BusinessQualificationsRepository instance;

        private BusinessQualificationsRepository()
        {

        }

        public static BusinessQualificationsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new BusinessQualificationsRepository();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Static initializers run before Instance is first read, so this lock object exists even
        /// though it is declared below the getter.
        /// </summary>
        private static object syncRoot = new object();
    }
}
