/*
 * Reads one job's sequence rows for a grid, joining each row to its sequence-list entry and its
 * cost centre, ordered by sequence number. Callers reach it through a shared instance that is
 * created on first use and can also be replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Sequences Jobs Grid Repository
    /// </summary>
    public sealed class SequencesJobsGridRepository : ISequencesJobsGridRepository
    {
        #region Singleton initialization
        /// <summary>
        /// Volatile, so a thread that skips the lock still sees a fully built instance.
        /// </summary>
        private static volatile ISequencesJobsGridRepository instance;
        private static object syncRoot = new Object();

        private SequencesJobsGridRepository() { }

        /// <summary>
        /// Double-checked locking. The unlocked null test skips the lock once an instance exists,
        /// and the second test inside the lock stops two threads that both saw null from each
        /// creating one. The setter swaps in any other implementation of the interface, and
        /// assigning null makes the next read build a new one.
        /// </summary>
        public static ISequencesJobsGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SequencesJobsGridRepository();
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
        #endregion

        public List<iTimeBusinessLayer.Business.SequencesJobsGrid> GetListSequencesJobsGridForJobId(int? id)
        {
            List<JoinParameters> joins = new List<JoinParameters>();
            // Both joins are inner joins, so a sequence with no matching sequence-list row or
            // cost-centre row is left out of the grid.
            joins.Add(new JoinParameters("Sequences", "SEQ_SEL_Id", "Sequence List", "SEL_Id", JoinParameters.JoinType.InnerJoin));
            joins.Add(new JoinParameters("Sequences", "SEQ_CC_Code", "Cost Centres", "CC_Code", JoinParameters.JoinType.InnerJoin));
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            // The ORDER BY clause is carried in the where text, after the condition.
            string where = "WHERE SEQ_JOB_Id = @id ORDER BY SEQ_No ASC";
            var tav = DataLayer.GetDataLayer.GetObjectListJoin<SequencesJobsGridDTO>((ConnectionShuttle)null, (string)null, where, joins, null, parameters.ToArray()).Wrap();
            return tav;
        }
    }
}
