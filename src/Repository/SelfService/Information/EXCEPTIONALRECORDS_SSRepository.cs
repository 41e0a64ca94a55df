/*
 * Reads the exceptional records for one clock number within a range of days, joined to their cost
 * centre and exceptional item type rows, and returns them as business objects. Callers share one
 * lazily built instance behind the repository interface. All data access goes through
 * GetDataLayer, using a hand-written WHERE clause and named parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Data.SelfService.Information;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using FluentValidation;
using iTimeBusinessLayer.Business.SelfService.Information;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository.SelfService.Information
{
    public sealed class EXCEPTIONALRECORDS_SSRepository : IEXCEPTIONALRECORDS_SSRepository
    {
        private static volatile IEXCEPTIONALRECORDS_SSRepository instance;
        private static object syncRoot = new Object();

        #region Singlton

        private EXCEPTIONALRECORDS_SSRepository()
        {
        }

        /// <summary>
        /// Double-checked lock: the unlocked null test skips locking once the instance exists, and
        /// the second test inside the lock stops two racing first callers from each building one.
        /// The setter replaces the shared instance, and assigning null makes the next read build a
        /// fresh one.
        /// </summary>
        public static IEXCEPTIONALRECORDS_SSRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EXCEPTIONALRECORDS_SSRepository();
                        }
                    }
                }

                return instance;
            }
            set {
                instance = value;
            }
        }

        #endregion

        public List<ExceptionalRecords_SS> GetForClockAndDateRange(Int32 clockNumber, DateTime fromDate, DateTime toDate)
        {
            var parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNumber", clockNumber));
            // Both bounds are cut to midnight before binding, so any time of day passed in is
            // ignored and the range is the inclusive span between the two dates at 00:00.
            parameters.Add(new DataParameter("fromDate", fromDate.Date));
            parameters.Add(new DataParameter("toDate", toDate.Date));

            var WHERE_Clause = "WHERE EXR_Clock_No = @clockNumber AND EXR_Date >= @fromDate AND EXR_Date <= @toDate ORDER BY EXR_Date";

            List<JoinParameters> joins = new List<JoinParameters>();
            // Each join pairs a column of the exceptional records table with the key of the table
            // it looks up, so rows come back joined to their cost centre and item type.
            joins.Add(new JoinParameters("EXCEPTIONAL RECORDS", "EXR_CC_Code", "Cost Centres", "CC_Code"));
            joins.Add(new JoinParameters("EXCEPTIONAL RECORDS", "EXR_EXI_Code", "EXCEPTIONAL ITEMS TYPES", "EXI_Code"));


            // Rows arrive ordered by EXR_Date because of the clause above, and Wrap converts the
            // DTO list into the returned business list.
            return GetDataLayer
                .GetObjectListJoin<ExceptionalRecordsDTO_SS>(
                    null, null, WHERE_Clause, joins, null, parameters.ToArray()).Wrap();
        }
    }
}
