/*
 * Looks up training course priority rows through the shared DataLayer, behind one lazily created
 * repository instance. One method tests whether a name is already held by a different row. The
 * others return all rows ordered by name, or the rows with one code, wrapped from DTOs into
 * business objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TrainingCoursePriorityRepository : ITrainingCoursePriorityRepository
    {
        // Double lock for thread safety.
        private static volatile ITrainingCoursePriorityRepository instance;
        /// <summary>
        /// Lock used only by the Instance getter, so concurrent first calls create a single
        /// repository.
        /// </summary>
        private static object syncRoot = new System.Object();
        private TrainingCoursePriorityRepository()
        {
        }

        /// <summary>
        /// Creates the repository on first use, checking again inside the lock. The setter swaps
        /// the instance for all later callers.
        /// </summary>
        public static ITrainingCoursePriorityRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingCoursePriorityRepository();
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
        /// True when a row with a different code already has this name. Excluding the row's own
        /// code lets it keep its current name. A code that no row has checks the name against every
        /// row.
        /// </summary>
        public bool CheckTrainingCoursePriorityNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE TCP_Code <> @code AND TCP_Name = @name";

            int intCount = DataLayer.GetDataLayer.GetCount<TrainingCoursePriorityDTO>((string)null, strWhere, (ConnectionShuttle)null, parameters.ToArray());

            if (intCount != 0)
            {
                return true;
            }

            return false;
        }

        public List<TrainingCoursePriority> GetListTrainingCoursePriorityAll()
        {
            // The text is only an ordering, so every row is returned.
            string strWhere = "ORDER BY TCP_Name ASC";

            return (DataLayer.GetDataLayer.GetObjectList<TrainingCoursePriorityDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, new DataParameter[0])).Wrap();
        }
        /// <summary>
        /// Returns a list even though the code is matched exactly; the list is empty when no row
        /// has that code.
        /// </summary>
        public List<TrainingCoursePriority> GetTrainingCoursePriorityByCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE TCP_Code = @code";
            return (DataLayer.GetDataLayer.GetObjectList<TrainingCoursePriorityDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, parameters.ToArray())).Wrap();
        }

    }
}
