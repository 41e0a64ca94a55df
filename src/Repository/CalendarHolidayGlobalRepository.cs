/*
 * Reads global holiday calendar rows through the shared DataLayer, behind a lazily created
 * ICalendarHolidayGlobalRepository instance. Rows can be looked up by an inclusive date range, by
 * an exact date or by a holiday type code. They can also be returned in full, either unordered or
 * sorted by CALH_AbrDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Logging;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class CalendarHolidayGlobalRepository : ICalendarHolidayGlobalRepository
    {
        static volatile ICalendarHolidayGlobalRepository instance;
        static object syncRoot = new Object();

        private CalendarHolidayGlobalRepository() { }

        public static ICalendarHolidayGlobalRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new CalendarHolidayGlobalRepository();
                    }
                }
                return instance;
            }
            // The setter replaces the instance without the lock, and later calls use whatever was
            // assigned.
            set { instance = value; }
        }


        public List<CalendarHolidayGlobal> GetByRange(DateTime from, DateTime to)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            // Both bounds are cut to midnight and compared inclusively. For example, 01/05 14:30
            // and 03/05 09:00 search from 01/05 00:00 to 03/05 00:00.
            paraList.Add(new DataParameter("from", (object)from.Date, DataParameter.ParamDirection.Input));
            paraList.Add(new DataParameter("to", (object)to.Date, DataParameter.ParamDirection.Input));
            whereStr = "WHERE CALH_AbrDate >= @from AND CALH_AbrDate <= @to";
            return DataLayer.GetDataLayer.GetObjectList<CalendarHolidayGlobalDTO>(null, null, whereStr, null, paraList.ToArray()).Wrap();
        }

        /// <summary>
        /// Get global holiday for specified date
        /// </summary>
        /// <param name="date"></param>
        public CalendarHolidayGlobal GetByDate(DateTime date)
        {
            // Unlike in GetByRange, the date is bound as given with its time part included, and a
            // single wrapped holiday is returned.
            return DataLayer.GetDataLayer.GetObject<CalendarHolidayGlobalDTO>(null, null, null, "where CALH_AbrDate = @GHDate", null, new DataParameter("GHDate", (object)date, DataParameter.ParamDirection.Input)).Wrap();
        }

        public List<CalendarHolidayGlobal> GetAll()
        {
            // Passing no SQL fragment and no parameters asks for every row, with no ordering.
            return DataLayer.GetDataLayer.GetObjectList<CalendarHolidayGlobalDTO>(null, null, null, null).Wrap();
        }

        public List<CalendarHolidayGlobal> GetListOrderedByGlobalHolidayDate()
        {
            string whereStr;
            whereStr = "ORDER BY CALH_AbrDate ASC";
            return DataLayer.GetDataLayer.GetObjectList<CalendarHolidayGlobalDTO>(null, null, whereStr, null).Wrap();
        }

        public CalendarHolidayGlobal GetCalendarHolidayGlobalByHolidayTypeCode(int code)
        {
            List<DataParameter> paraList;
            string whereStr;

            paraList = new List<DataParameter>();
            paraList.Add(new DataParameter("code", (object)code, DataParameter.ParamDirection.Input));
            whereStr = "WHERE CALH_HLT_Code = @code";
            // This returns a single holiday; the query does not narrow down or order rows that
            // share a type code.
            return DataLayer.GetDataLayer.GetObject<CalendarHolidayGlobalDTO>(null, null, null, whereStr, null, paraList.ToArray()).Wrap();
        }
    }
}
