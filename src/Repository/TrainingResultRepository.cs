/*
 * Reads training result rows, behind one lazily created repository instance. One method tests
 * whether a name is already used by a different row. The other returns every row, ordered by code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TrainingResultRepository : ITrainingResultRepository
    {
        // Double lock for thread safety.
        private static volatile ITrainingResultRepository instance;
        /// <summary>
        /// Lock used only by the Instance getter, so concurrent first calls create a single
        /// repository.
        /// </summary>
        private static object syncRoot = new System.Object();
        private TrainingResultRepository()
        {
        }

        /// <summary>
        /// Creates the repository on first use, checking again inside the lock. The setter replaces
        /// the instance for every later caller.
        /// </summary>
        public static ITrainingResultRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingResultRepository();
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
        /// code lets an edited row keep its name.
        /// </summary>
        public bool CheckTrainingResultNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE TRR_Code <> @code AND TRR_Name = @name";

            int intCount = DataLayer.GetDataLayer.GetCount<TrainingResultDTO>((string)null, strWhere, (ConnectionShuttle)null, parameters.ToArray());

            if (intCount != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every row is returned, ordered by code rather than by name.
        /// </summary>
        public List<TrainingResult> GetListAllTrainingResults()
        {
            string strWhere = "ORDER BY TRR_Code ASC";

            return (DataLayer.GetDataLayer.GetObjectList<TrainingResultDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, new DataParameter[0])).Wrap();
        }
    }
}
