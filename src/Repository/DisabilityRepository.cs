/*
 * A lazily created, double-checked singleton with no other members, no interface and no setter, so
 * Instance returns the one object built on first access.
 */
using System;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DisabilityRepository
    {
            
        private DisabilityRepository() { }

        private static volatile DisabilityRepository instance;
        private static object syncRoot = new Object();

        public static DisabilityRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DisabilityRepository();
                    }
                }
                return instance;
            }
        }
    }
}
