/*
 * Maintains the Activity Records Simultaneous table through a lazily created shared instance: it
 * can copy a single activity record into the table by id, and it can delete every row for one
 * clock number on one shift date.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Collections.Generic;
using System.Linq;
using System;

namespace iTimeBusinessLayer.Repository
{
    public sealed class ActivityRecordsSimultaneousRepository : IActivityRecordsSimultaneousRepository
    {
        private static volatile IActivityRecordsSimultaneousRepository instance;
        private static object syncRoot = new object();

        private ActivityRecordsSimultaneousRepository()
        {
        }

        /// <summary>
        /// Singleton-based instance this class.
        /// </summary>
        public static IActivityRecordsSimultaneousRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so concurrent first callers end up sharing
                        // one instance.
                        if (instance == null) instance = new ActivityRecordsSimultaneousRepository();
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public void InsertRecordFromActivityRecord(int id)
        {
            List<DataParameter> workingParams = new List<DataParameter>();
            workingParams.Add(new DataParameter("id", id));
            // The same column list is used both for the insert and for the select, so the values
            // line up by position; ACR_Id is not in the list, so the copy does not keep the source
            // id.
            string sqlFields = "ACR_Clock_No, ACR_Shift_Date, ACR_Start_Date,ACR_Start_Time, ACR_Finish_Date, ACR_Finish_Time,ACR_Time, ACR_WKD_Code, ACR_CC_Code, ACR_ACT_Code, ACR_BRK_Code, ACR_Type, ACR_Factor, ACR_Rate, ACR_Contracted, ACR_Query, ACR_User_Id";

            string sqlQuery = "INSERT INTO [Activity Records Simultaneous] ("
                + sqlFields
                + ") SELECT "
                + sqlFields
                + " FROM [Activity Records] WHERE ACR_Id = @id";
            // If no activity record has the given id, the select returns no rows and nothing is
            // inserted.
            DataLayer.GetDataLayer.ExecuteRawQuery(sqlQuery, workingParams.ToArray());
        }

        /// <summary>
        /// Deletes all Activity Record Simultaneous by clock and shiftDate. 
        /// Used to delete the records before generating new ones.
        /// </summary>
        /// <param name="clockNo"></param>
        /// <param name="shiftDate"></param>
        public void DeleteActivityRecordsSimultaneous(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> workingParams = new List<DataParameter>();
            workingParams.Add(new DataParameter("@clockNo", clockNo));
            // Only the date part is passed, so a shiftDate of 14:30 on a given day still matches
            // rows stored for that day at midnight.
            workingParams.Add(new DataParameter("@shiftDate", shiftDate.Date));
            string sqlQuery = "DELETE FROM [Activity Records Simultaneous] WHERE ACR_Clock_No = @clockNo AND ACR_Shift_Date = @shiftDate ";
            DataLayer.GetDataLayer.ExecuteRawQuery(sqlQuery, workingParams.ToArray());
        }
    }
}
