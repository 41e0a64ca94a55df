/*
 * Exposes one lazily created, shared VehicleRepository through the Instance getter; the class has
 * no other members or state.
 */
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class VehicleRepository
    {
        private static volatile VehicleRepository instance;
        private static object syncRoot = new Object();

        private VehicleRepository()
        {
            
        }

        public static VehicleRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Rechecked under the lock so that two threads which both saw null do not
                        // each create an instance.
                        if (instance == null)
                            instance = new VehicleRepository();
                    }
                }

                return instance;
            }
        }
    }
}
