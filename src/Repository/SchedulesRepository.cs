/*
 * Checks schedule codes and descriptions for clashes and lists all schedules, through the shared
 * DataLayer and the Schedules business object. The code check loads the business object, while the
 * name check counts rows. One lazily created instance is shared, and the Instance setter can
 * replace it.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
	public sealed class SchedulesRepository : ISchedulesRepository
    {
        static object syncRoot = new object();
        static volatile ISchedulesRepository instance;

        private SchedulesRepository()
        {
             
        }

		public static ISchedulesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SchedulesRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller; setting null makes the next get
            // build a new one.
            set { instance = value; }
        }
		
		
		#region Public Are Methods ------------------------------------------------------------
		public bool CheckSchedulesCodeExists(string code)
        {
            // Loads the schedule by code and reports whether any row came back.
            return new Business.Schedules(code).HasData();
        }
        public bool CheckSchedulesNameExists(string code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // The name is checked against SCH_Description; the schedule's own code is excluded, so
            // saving it under its current description does not count as a clash.
            string criteria = "WHERE SCH_Code <> @code " +
                "AND SCH_Description = @name";

            int count = DataLayer.GetDataLayer.GetCount<SchedulesDTO>(null, criteria, null, parameters.ToArray());

            if (count != 0)
            {
                return true;
            }
            return false;
        }

        public List<Schedules> GetListAllSchedules()
		{
		    // Every schedule, sorted by description.
		    string criteria = "ORDER BY SCH_Description ASC";

            return DataLayer.GetDataLayer.GetObjectList<SchedulesDTO>(null, null, criteria, null).Wrap();
        }

        #endregion
    }
}
