/*
 * Provides one lazily created repository instance whose query loads the linked-timesheet grid rows
 * for an employee clock number. The query left-joins Link_EMP2CC to Cost Centres on CC_Code,
 * filters by the clock number, sorts by CC_Name, and passes the DTO list through Wrap to return
 * List<LinkedTimesheetsGrid>.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class LinkedTimesheetGridRepository
    {
        private static volatile LinkedTimesheetGridRepository instance;
        private static object syncRoot = new object();

        private LinkedTimesheetGridRepository() { }

        public static LinkedTimesheetGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null check under the lock stops two threads that both saw
                        // null from each creating an instance; volatile makes the stored reference
                        // visible to other threads.
                        if (instance == null)
                        {
                            instance = new LinkedTimesheetGridRepository();
                        }
                    }
                }

                return instance;
            }
        }

        public List<LinkedTimesheetsGrid> GetListForLinkedTimesheetsGrid(int clockno)
        {
            var joinParams = new List<JoinParameters>
            {
                new JoinParameters("Link_EMP2CC", "CC_Code", "Cost Centres", "CC_Code", JoinParameters.JoinType.LeftJoin)
            };

            var para = new List<DataParameter>
            {
                new DataParameter("clockno", clockno)
            };


            // The clock number is bound through the @clockno parameter rather than written into
            // the text.
            string condition = string.Format("WHERE EMP_ClockNumber = @clockno ORDER BY CC_Name ASC");

            return DataLayer.GetDataLayer.GetObjectListJoin<LinkedTimesheetsGridDTO>(null, null, condition, joinParams, null, para.ToArray()).Wrap();
        }
    }
}
