/*
 * Reads the rows of one training template as grid objects, with each row joined to its training,
 * sub-training and review-type records, using three raw SQL queries. Callers share one lazily
 * created instance, and its setter lets any other implementation of the interface replace it.
 * Every query filters on TPL_TPT_Code through a bound @code parameter. The two employee variants
 * also bind @clockno to fill TrainingExists from a correlated COUNT. The plain variant sets that
 * column to 0, so the same DTO is filled in every case.
 */
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Summary description for TrainingTemplateListGridRepository.
    /// </summary>
    public sealed class TrainingTemplateListGridRepository : ITrainingTemplateListGridRepository
    {
        /// <summary>
        /// Volatile, so a thread that skips the lock in the getter sees the instance only once it
        /// has been fully assigned.
        /// </summary>
        private static volatile ITrainingTemplateListGridRepository instance;
        private static object syncRoot = new System.Object();

        private TrainingTemplateListGridRepository() { }

        public static ITrainingTemplateListGridRepository Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingTemplateListGridRepository();
                        }
                    }
                }
                return instance;
            }
            set
            {
                // Replaces the shared instance with any implementation; assigning null makes the
                // next get create a new repository.
                instance = value;
            }
        }

        #region Methods

        #region get

        public List<TrainingTemplateListGrid> GetListForTrainingTemplateCode(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            // SELECT * returns every column of all four tables, and the constant 0 fills
            // TrainingExists when there is no employee. The INNER JOIN drops template rows whose
            // training code has no Training List row. The LEFT JOINs keep rows with no
            // sub-training or review-type match and leave those columns null. Rows come back in
            // ascending cycle order.
            string command = "SELECT *, 0 AS TrainingExists " +
                             "FROM [Training Template List] " +
                             "INNER JOIN [Training List] ON [Training List].TRL_Code = [Training Template List].TPL_TRL_Code " +
                             "LEFT JOIN [SUB TRAINING LIST] ON [SUB TRAINING LIST].STR_Code = [Training Template List].TPL_STR_Code " +
                             "LEFT JOIN [Training Review Type] ON [Training Review Type].TRT_Code = [Training Template List].TPL_TRT_Code " +
                             "WHERE TPL_TPT_Code = @code " +
                             "ORDER BY TPL_Cycle ASC";

            return GetDataLayer.GetObjectListFromSQL<TrainingTemplateListGridDTO>(null, command, null, parameters.ToArray()).Wrap();
        }

        public List<TrainingTemplateListGrid> GetListForEmployeeTrainingTemplateCode(int code, int clockno)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));
            // TrainingExists counts this employee's Training rows for the same training,
            // sub-training and review type that have a review date and TRN_Reviewed = 'N'. ISNULL
            // turns a missing sub-training or review type on the Training row into 0, so such a
            // row matches only a template row that stores 0 there. There is no ORDER BY.
            string command = "SELECT TTL.TPL_Code, " +
                             "TL.TRL_Name, " +
                             "STL.STR_Name, " +
                             "TRT.TRT_Name, " +
                             "TTL.TPL_Cycle, " +
                             "TTL.TPL_NewStarter, " +
                             "TTL.TPL_AccessControl, " +
                             "TTL.TPL_Expired, " +
                             "TTL.TPL_Missing, " +
                             "(SELECT COUNT(TRN_Review) FROM Training WHERE TRN_Code = TPL_TRL_Code AND ISNULL(TRN_STR_Code, 0) = TPL_STR_Code AND ISNULL(TRN_TRT_Code, 0) = TPL_TRT_Code AND TRN_Review IS NOT NULL AND TRN_Reviewed = 'N' AND TRN_Clock_No = @clockno) TrainingExists " +
                             "FROM [Training Template List] TTL " +
                             "INNER JOIN[Training List] TL ON TTL.TPL_TRL_Code = TL.TRL_Code " +
                             "LEFT OUTER JOIN [SUB TRAINING LIST] STL ON TTL.TPL_STR_Code = STL.STR_Code " +
                             "LEFT OUTER JOIN [Training Review Type] TRT ON TTL.TPL_TRT_Code = TRT.TRT_Code " +
                             "WHERE TTL.TPL_TPT_Code = @code";

            return GetDataLayer.GetObjectListFromSQL<TrainingTemplateListGridDTO>(null, command, null, parameters.ToArray()).Wrap();
        }

        public List<TrainingTemplateListGrid> GetListForEmployeeTrainingTemplateDetails(int code, int clockno, int newstarter)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));
            // Here TrainingExists counts only records whose review date is later than the
            // database's current time. ISNULL puts '0' in place of a null TCP code or duration,
            // and for a row with no sub-training it gives '0' for STR_TCP_Code and STR_Duration
            // while STR_Code stays null.
            string command = "SELECT TTL.TPL_TPT_Code, " +
                             "TL.TRL_Code, " +
                             "ISNULL(TL.TRL_TCP_Code, '0') TRL_TCP_Code, " +
                             "STL.STR_Code, " +
                             "ISNULL(STL.STR_TCP_Code, '0') STR_TCP_Code, " +
                             "TRT.TRT_Code, " +
                             "TTL.TPL_Cycle, " +
                             "TTL.TPL_NewStarter, " +
                             "ISNULL(TL.TRL_Duration, '0') TRL_Duration, " +
                             "ISNULL(STL.STR_Duration, '0') STR_Duration, " +
                             "(SELECT COUNT(TRN_Review) FROM Training WHERE TRN_Code = TPL_TRL_Code AND ISNULL(TRN_STR_Code, 0) = TPL_STR_Code AND ISNULL(TRN_TRT_Code, 0) = TPL_TRT_Code AND TRN_Review > CURRENT_TIMESTAMP AND TRN_Clock_No = @clockno) TrainingExists " +
                             "FROM [Training Template List] TTL " +
                             "INNER JOIN [Training List] TL ON TTL.TPL_TRL_Code = TL.TRL_Code " +
                             "LEFT OUTER JOIN [SUB TRAINING LIST] STL ON TTL.TPL_STR_Code = STL.STR_Code " +
                             "LEFT OUTER JOIN [Training Review Type] TRT ON TTL.TPL_TRT_Code = TRT.TRT_Code " +
                             "WHERE TTL.TPL_TPT_Code = @code";

            // Only newstarter 0 removes new-starter rows; any other value, such as 1 or -1, keeps
            // them. The fixed text is appended after the WHERE clause and joined with AND.
            if (newstarter == 0)
            {
                command = command + " AND TPL_NewStarter = 0";
            }
            return GetDataLayer.GetObjectListFromSQL<TrainingTemplateListGridDTO>(null, command, null, parameters.ToArray()).Wrap();
        }

        #endregion
        #endregion
    }
}
