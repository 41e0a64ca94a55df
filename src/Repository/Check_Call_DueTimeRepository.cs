/*
 * Answers check-call questions against check-call due-time rows through one lazily created shared
 * instance. IsCheckCallScheduled counts a clock number's rows whose early-to-late window contains
 * the current time, and GetNoOfEmpInGroup returns the rows themselves for windows open now whose
 * group id contains a site id. Both methods build named parameters, pass them to
 * DataLayer.GetDataLayer and wrap the resulting DTOs.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for Check_Call_DueTimes entries
    /// </summary>
    public class Check_Call_DueTimeRepository : ICheck_Call_DueTimeRepository
    {
        private static volatile ICheck_Call_DueTimeRepository instance;
        private static object syncRoot = new Object();


        private Check_Call_DueTimeRepository() { }
        public static ICheck_Call_DueTimeRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Check_Call_DueTimeRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        public bool IsCheckCallScheduled(int iClockNumber)
        {
           List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("CCD_ClockNo", iClockNumber));

            // GETDATE() reads the database server's clock, not the application's, and BETWEEN
            // includes both ends, so a time exactly equal to CCD_DueTimeLate still matches.
            string whereClause = "WHERE CCD_ClockNo = @CCD_ClockNo " +
                                 "AND GETDATE() BETWEEN CCD_DueTimeEarly and CCD_DueTimeLate";

            // Any nonzero count means scheduled; two overlapping open windows give a count of 2
            // and still return true.
            if (DataLayer.GetDataLayer.GetCount<Check_Call_DuetimeDTO>(null, whereClause, null, dataParameters.ToArray()) != 0)
                return true;
            else
                return false;
        }

        public List<Check_Call_Duetime> GetNoOfEmpInGroup(string siteid)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();

            // A null site id becomes an empty string, which turns the pattern into '%' + '' + '%'
            // and matches every non-null group id. The match is by substring, so "12" also matches
            // "112" and "A12B".
            dataParameters.Add(new DataParameter("siteid", siteid ?? string.Empty));

            string sql = "SELECT * FROM Check_Call_DueTimes ccd1 WHERE  " +
                                " GETDATE() BETWEEN CCD_DueTimeEarly and CCD_DueTimeLate " +
                                " and CCD_Group_Id like '%' + @siteid + '%'";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<Check_Call_DuetimeDTO>(null, sql, null, dataParameters.ToArray()).Wrap<Check_Call_Duetime>();
        }
    }
}
