using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository pattern for retrieving Sub Working Day Grid objects from the database.
    /// </summary>
    public sealed class SubWorkingPlanDayGridRepository : ISubWorkingPlanDayGridRepository
    {
        private static object syncRoot = new object();
        /// <summary>
        /// Volatile so a thread reading outside the lock never sees the reference before the object
        /// is fully constructed.
        /// </summary>
        private static volatile ISubWorkingPlanDayGridRepository instance;

        /// <summary>
        /// Private constructor for the SubWorkingDayGridRepository.
        /// </summary>
        private SubWorkingPlanDayGridRepository()
        {

        }

        /// <summary>
        /// Gets the singleton data accessibility for the SubWorkingDayGridRepository.
        /// </summary>
        public static ISubWorkingPlanDayGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock so two threads that both saw null still
                        // create only one instance.
                        if (instance == null)
                        {
                            instance = new SubWorkingPlanDayGridRepository();
                        }
                    }
                }

                return instance;
            }

            // Assigning replaces the shared instance for every caller; assigning null makes the
            // next read build a fresh repository.
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Gets the SubWorkingDayGrid list that has the same working day code (Join between Working Day and Sub Working Day tables).
        /// </summary>
        /// <param name="code">The Working Day Code</param>
        /// <returns>The Working Day objects from the database.</returns>
        public List<SubWorkingPlanDayGrid> GetListSubWorkingPlanDayGridForWorkingPlanDay(string code)
        {
            List<JoinParameters> joinParams = new List<JoinParameters>();
            // Left joins keep entries whose activity or cost-centre code has no matching row;
            // those details then come back empty.
            joinParams.Add(new JoinParameters("Sub Working Plan Day", "SWD_ACT_Code", "Activities", "ACT_Code", JoinParameters.JoinType.LeftJoin));
            joinParams.Add(new JoinParameters("Sub Working Plan Day", "SWD_CC_Code", "Cost Centres", "CC_Code", JoinParameters.JoinType.LeftJoin));

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            // Callers get entries in start-time order; the parameter keeps the code value out of
            // the SQL text.
            string sql = "WHERE SWD_WPD_Code = @code " + "ORDER BY SWD_Start ASC";

            // The double cast through object reinterprets the wrapped DTO list as the business
            // list, so a mismatch fails here with an InvalidCastException rather than at compile
            // time.
            return (List<SubWorkingPlanDayGrid>)(object)DataLayer.GetDataLayer.GetObjectListJoin<SubWorkingPlanDayGridDTO>(null, null, sql, joinParams,
                               null, parameters.ToArray()).Wrap<SubWorkingPlanDayGridDTO>();
        }


    }
}
