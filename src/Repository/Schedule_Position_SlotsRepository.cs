/*
 * Answers whether any schedule position slot rows exist for a position, by running a count query
 * through the shared DataLayer. One lazily created instance is shared through Instance, and the
 * setter can replace it.
 */
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
	public sealed class Schedule_Position_SlotsRepository : ISchedule_Position_SlotsRepository
    {
        static object syncRoot = new object();
        static volatile ISchedule_Position_SlotsRepository instance;

        private Schedule_Position_SlotsRepository()
        {
             
        }

		public static ISchedule_Position_SlotsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Schedule_Position_SlotsRepository();
                    }
                }

                return instance;
            }
            // Replaces the shared instance for every later caller; setting null makes the next get
            // build a new one.
            set { instance = value; }
        }
		
		
		#region Public Are Methods ------------------------------------------------------------
		public bool CheckSchedule_Position_SlotsForPositionExists(int positionId)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("positionId", positionId, DataParameter.ParamDirection.Input));

            // Compares the given id with SPS_SLO_Id; a count of 3 returns true, and a count of 0
            // returns false.
            string criteria = "WHERE SPS_SLO_Id = @positionId";

            int count = DataLayer.GetDataLayer.GetCount<Schedule_Position_SlotsDTO>(null, criteria, null, parameters.ToArray());

            if (count != 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
