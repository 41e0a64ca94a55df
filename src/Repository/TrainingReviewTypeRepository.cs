/*
 * Reads training review type rows, behind one lazily created repository instance. One method tests
 * whether a name is already taken by a different row. The other returns every row, ordered by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TrainingReviewTypeRepository : ITrainingReviewTypeRepository
    {
        // Double lock for thread safety.
        private static volatile ITrainingReviewTypeRepository instance;
        /// <summary>
        /// Lock used only by the Instance getter, so concurrent first calls create a single
        /// repository.
        /// </summary>
        private static object syncRoot = new System.Object();
        private TrainingReviewTypeRepository()
        {
        }

        /// <summary>
        /// Creates the repository on first use, checking again inside the lock. The setter replaces
        /// the shared instance for every later caller.
        /// </summary>
        public static ITrainingReviewTypeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingReviewTypeRepository();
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
        /// True when a row with a different code has this name. A code that no row has checks the
        /// name against every row.
        /// </summary>
        public bool CheckTrainingReviewTypeNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE TRT_Code <> @code AND TRT_Name = @name";

            int intCount = DataLayer.GetDataLayer.GetCount<TrainingReviewTypeDTO>((string)null, strWhere, (ConnectionShuttle)null, parameters.ToArray());

            if (intCount != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The text is only an ordering, so every review type is returned.
        /// </summary>
        public List<TrainingReviewType> GetListTrainingReviewTypeAll()
        {
             string strWhere = "ORDER BY TRT_Name ASC";

            return (DataLayer.GetDataLayer.GetObjectList<TrainingReviewTypeDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, new DataParameter[0])).Wrap();
        }
    }
}
