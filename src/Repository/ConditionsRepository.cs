using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Wrapper class for single Conditions classes
    /// </summary>
    public sealed class ConditionsRepository
    {
        #region Constructors
        /// <summary>
        /// Base constructor.
        /// </summary>
        private ConditionsRepository()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        /// <value>The single instance.</value>
        public static ConditionsRepository Instance
        {
            // Read-only singleton created on first access using double-checked locking. It has no
            // setter, so callers cannot replace it.
            get
            {
                if (instance == null)
                    lock (syncRoot)
                        if (instance == null)
                            instance = new ConditionsRepository();

                return instance;
            }
        }

        private static object syncRoot = new object();
        private static volatile ConditionsRepository instance;
        #endregion
    }
}
