/*
 * Reads vehicle car grades through the shared data layer. One method counts grades that use a
 * given name under a different code, and the other returns every grade ordered by code. A single
 * instance is created lazily under a lock and handed out through Instance, and its setter lets
 * callers replace that instance behind the interface.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataParameter;
    
namespace iTimeBusinessLayer.Repository
{
    public sealed class VehicleCarGradeRepository : IVehicleCarGradeRepository
    {

        private static volatile IVehicleCarGradeRepository instance;
        private static object syncRoot = new Object();

        private VehicleCarGradeRepository() { }

        public static IVehicleCarGradeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new VehicleCarGradeRepository();
                        }
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }


        /// <summary>
        /// Check if a VehicleCarGrade name already exists
        /// </summary>
        /// <param name="code">Current code</param>
        /// <param name="name">Name</param>
        /// <returns></returns>
        public bool CheckVehicleCarGradeNameExists(int code, string name)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("code", code));
            dataparams.Add(new DataParameter("name", name));
            // Excluding the current code lets a record keep its own name when it is edited. For
            // grade 5 named Small, checking (5, "Small") finds no other row and returns false,
            // while a second grade also named Small makes the count non-zero and returns true.
            string whereStr = "WHERE VCG_Code <> @code AND VCG_Name = @name";

            if (DataLayer.GetDataLayer.GetCount<VehicleCarGradeDTO>(customSQLString: whereStr, parameters: dataparams.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the full list of Vehicle Car Grades
        /// </summary>
        /// <returns>List of Vehicle Car Grades</returns>
        public List<VehicleCarGrade> GetListAllVehicleCarGrade()
        {

            // Build order by string
            string orderbystr = "ORDER BY VCG_Code ASC";

            // Only an ORDER BY is passed in the custom SQL slot, where other methods pass a WHERE
            // clause, so no filter is applied and the whole table comes back in ascending code
            // order.
            return DataLayer.GetDataLayer.GetObjectList<VehicleCarGradeDTO>(customSQLString:orderbystr).Wrap();

        }
    }

}
