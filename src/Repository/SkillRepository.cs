/*
 * Lazily creates one shared SkillRepository on the first read of Instance and returns that same
 * object afterwards; the class holds nothing else.
 */
using System;
namespace iTimeBusinessLayer.Repository
{
    #region NEW
    public sealed class SkillRepository
    {
        private static volatile SkillRepository instance;
        private static object syncRoot = new Object();

        private SkillRepository() { }

        public static SkillRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // This is rechecked under the lock so that two threads racing past the
                        // first check still create only one instance.
                        if (instance == null)
                            instance = new SkillRepository();
                    }
                }

                return instance;
            }
        }
    }
    #endregion
}
