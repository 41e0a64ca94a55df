/*
 * Reads training records, behind one lazily created repository instance. It counts records that
 * refer to a sub-training code, and it selects an employee's unreviewed records that have a review
 * set, for a given training code, sub-training and review type. It also passes a terminal, clock
 * number and time to a stored procedure that returns access training rows. Results are wrapped
 * from DTOs into business objects.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TrainingRepository : ITrainingRepository
    {
        // Double lock for thread safety.
        private static volatile ITrainingRepository instance;
        /// <summary>
        /// Lock used only by the Instance getter, so concurrent first calls create a single
        /// repository.
        /// </summary>
        private static object syncRoot = new System.Object();
        private TrainingRepository()
        {
        }

        /// <summary>
        /// Creates the repository on first use, checking again inside the lock. The setter swaps
        /// the instance for all later callers.
        /// </summary>
        public static ITrainingRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingRepository();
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
        /// True when at least one training record has this code as its sub-training code.
        /// </summary>
        public bool CheckTrainingSubTrainingExists(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE TRN_STR_Code = @code";

            int intCount = DataLayer.GetDataLayer.GetCount<TrainingDTO>((string)null, strWhere, (ConnectionShuttle)null, parameters.ToArray());

            if (intCount != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns an employee's records for one training code that have a review set and are still
        /// marked N for reviewed. A subtype or reviewtype of zero means the column must be NULL,
        /// not any value.
        /// </summary>
        public List<Training> GetListTrainingForEmployeeAndType(int clockno, int type, int subtype, int reviewtype)
        {
                    List<DataParameter> parameters = new List<DataParameter>();
                    parameters.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));
                    parameters.Add(new DataParameter("type", type, DataParameter.ParamDirection.Input));
                    parameters.Add(new DataParameter("subtype", subtype, DataParameter.ParamDirection.Input));
                    parameters.Add(new DataParameter("reviewtype", reviewtype, DataParameter.ParamDirection.Input));

                    string strWhere = "WHERE TRN_Clock_No = @clockno AND TRN_Review IS NOT NULL AND TRN_Code = @type AND TRN_Reviewed = 'N'";
                    // Example: subtype 0 with reviewtype 3 adds TRN_STR_Code IS NULL and
                    // TRN_TRT_Code = @reviewtype. The zero-valued parameters are still sent but go
                    // unused.
                    strWhere += subtype == 0 ? " AND TRN_STR_Code IS NULL" : " AND TRN_STR_Code = @subtype";
                    strWhere += reviewtype == 0 ? " AND TRN_TRT_Code IS NULL" : " AND TRN_TRT_Code = @reviewtype";
                    return (DataLayer.GetDataLayer.GetObjectList<TrainingDTO>((ConnectionShuttle)null, (string)null, (string)strWhere, (object)null, parameters.ToArray())).Wrap();
        }

        /// <summary>
        /// Which rows come back is decided inside the welrobex_itime_fms_CheckAccessTraining stored
        /// procedure; this method only passes the terminal, clock number and time, then wraps the
        /// result.
        /// </summary>
        public List<AccessTraining> welrobex_itime_fms_CheckAccessTraining(string TER_Code, int clockNo, DateTime date)
        {
            return (DataLayer.GetDataLayer.GetListUsingStoredProcedure<AccessTrainingDTO>("welrobex_itime_fms_CheckAccessTraining", new DataParameter[]
            {
                new DataParameter("@TER_Code", TER_Code, DataParameter.ParamDirection.Input),
                new DataParameter("@ClockNo", clockNo, DataParameter.ParamDirection.Input),
                new DataParameter("TimeStamp", date, DataParameter.ParamDirection.Input)
            })).Wrap();
        }
    }
}
