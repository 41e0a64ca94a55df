/*
 * Exposes one lazily created Slot_Status_AttributeRepository through Instance; the private
 * constructor makes that property the only way to get one.
 */
using System;
namespace iTimeBusinessLayer.Repository
{
    public sealed class Slot_Status_AttributeRepository
    {
        private static volatile Slot_Status_AttributeRepository instance;
        private static object syncRoot = new Object();

        private Slot_Status_AttributeRepository() { }

        public static Slot_Status_AttributeRepository Instance
        {
            get
            {
                // This check runs without the lock, so once the object is built, reads skip the
                // lock entirely and only first-time callers contend on syncRoot.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Slot_Status_AttributeRepository();
                    }
                }

                return instance;
            }
        }
    }
}
