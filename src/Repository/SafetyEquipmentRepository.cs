/*
 * Holds one lazily created shared SafetyEquipmentRepository that has no operations of its own. The
 * lock and the volatile field make concurrent first calls to Instance build a single object, and
 * there is no setter to replace it.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
	public sealed class SafetyEquipmentRepository
    {
        static object syncRoot = new object();
        static volatile SafetyEquipmentRepository instance;

        private SafetyEquipmentRepository()
        {
             
        }

		public static SafetyEquipmentRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SafetyEquipmentRepository();
                    }
                }

                return instance;
            }
        }
		
    }
}
