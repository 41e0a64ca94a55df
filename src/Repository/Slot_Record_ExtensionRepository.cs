/*
 * Hands out one lazily built Slot_Record_ExtensionRepository through Instance, using
 * double-checked locking so that callers arriving at the same time on first use share a single
 * object.
 */
using System;
namespace iTimeBusinessLayer.Repository
{
    public sealed class Slot_Record_ExtensionRepository
    {
        /// <summary>
        /// volatile keeps the unlocked first check from seeing the reference before construction
        /// has been published.
        /// </summary>
        private static volatile Slot_Record_ExtensionRepository instance;
        private static object syncRoot = new Object();

        private Slot_Record_ExtensionRepository() { }

        public static Slot_Record_ExtensionRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Slot_Record_ExtensionRepository();
                    }
                }

                return instance;
            }
        }


    }
}
