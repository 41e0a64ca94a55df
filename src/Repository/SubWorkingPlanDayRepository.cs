using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Windows.Forms;


namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository pattern for retrieving Sub Working Day objects from the database.
    /// </summary>
    public sealed class SubWorkingPlanDayRepository
    {
        private static object syncRoot = new object();
        /// <summary>
        /// Volatile pairs with the double check so the unlocked read sees a fully built object.
        /// </summary>
        private static volatile SubWorkingPlanDayRepository instance;

        /// <summary>
        /// Private constructor for the SubWorkingDayRepository.
        /// </summary>
        private SubWorkingPlanDayRepository()
        {

        }

        /// <summary>
        /// Gets the singleton data accessibility for the SubWorkingDayRepository.
        /// </summary>
        public static SubWorkingPlanDayRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Second null test under the lock stops concurrent first callers from each
                        // creating an instance.
                        if (instance == null)
                        {
                            instance = new SubWorkingPlanDayRepository();
                        }
                    }
                }

                return instance;
            }
        }
    }
}
