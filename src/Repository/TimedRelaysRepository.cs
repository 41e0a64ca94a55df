/*
 * Reads and deletes weekly relay schedule rows for terminals and works out relay timing from them.
 * Each row holds a terminal, a relay number, a three-letter English weekday, a time of day and an
 * action such as Open, Close or Len. The list queries return rows in Monday-to-Sunday order and
 * then by time, and TerminalHasNormalOpenState depends on that order when it walks one day's rows
 * as Open/Close pairs. GetNextTimedRelay and GetTimedRelayStatus place each weekday on a real date
 * twice: in SQL through the CASE text built by one RelayDateAs overload, and in C# through the
 * other overload. Both overloads must therefore keep the same offset rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;
using System.Data;
using System.Globalization;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Single shared repository reached through Instance; the private constructor stops callers
    /// from creating others.
    /// </summary>
    public sealed class TimedRelaysRepository : ITimedRelaysRepository
    {
        // Double lock for thread safety.
        private static volatile ITimedRelaysRepository instance;
        /// <summary>
        /// Lock used only by the Instance getter, so that two threads which both see a null
        /// instance still create just one repository.
        /// </summary>
        private static object syncRoot = new System.Object();
        private TimedRelaysRepository()
        {
        }

        /// <summary>
        /// The getter checks for null a second time inside the lock because another thread may have
        /// created the instance while this one waited. The setter replaces the shared instance for
        /// every later caller. Setting it to null makes the next get build a fresh repository.
        /// </summary>
        public static ITimedRelaysRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TimedRelaysRepository();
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
        /// Returns every schedule row for one terminal across all relays, sorted Monday first
        /// through Sunday and then by time, so the rows for any one weekday are contiguous and in
        /// time order.
        /// </summary>
        public List<TimedRelays> GetListTimedRelaysByTerminalCode(string code)
        {
                  List<DataParameter> parameters = new List<DataParameter>();
                  parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

                  // The CASE maps day names to 0–6 because sorting the text itself would put Fri
                  // before Mon.
                  string strWhere = "WHERE REL_TER_Code = @code"
                  + " ORDER BY CASE REL_Day WHEN 'Mon' THEN 0 WHEN 'Tue' THEN 1 WHEN 'Wed' THEN 2 WHEN 'Thu' THEN 3 WHEN 'Fri' THEN 4 WHEN 'Sat' THEN 5 WHEN 'Sun' THEN 6 END ASC, REL_Time ASC";

                  return (DataLayer.GetDataLayer.GetObjectList<TimedRelaysDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, parameters.ToArray())).Wrap();
        }

        /// <summary>
        /// Same ordering as the overload above, narrowed to one relay number on the terminal.
        /// </summary>
        public List<TimedRelays> GetListTimedRelaysByTerminalCode(string code, int relay)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("relay", relay, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE REL_TER_Code = @code AND REL_Relay = @relay "
            + " ORDER BY CASE REL_Day WHEN 'Mon' THEN 0 WHEN 'Tue' THEN 1 WHEN 'Wed' THEN 2 WHEN 'Thu' THEN 3 WHEN 'Fri' THEN 4 WHEN 'Sat' THEN 5 WHEN 'Sun' THEN 6 END ASC, REL_Time ASC";

            return (DataLayer.GetDataLayer.GetObjectList<TimedRelaysDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, parameters.ToArray())).Wrap();
        }

        /// <summary>
        /// Removes every schedule row for this terminal and relay; a null code deletes nothing and
        /// sends no query.
        /// </summary>
        public void DeleteRelaysByCode(string code, int relay)
        {
            if (code != null)
            {
                List<DataParameter> parameters = new List<DataParameter>();
                parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
                parameters.Add(new DataParameter("relay", relay, DataParameter.ParamDirection.Input));

                string raw = "DELETE FROM [Timed Relays] WHERE REL_TER_Code = @code AND REL_Relay = @relay";

                DataLayer.GetDataLayer.ExecuteRawQuery(raw, parameters.ToArray());
            }
        }


        /// <summary>
        /// Answers whether the terminal is inside an Open period at the time of day in date,
        /// looking only at rows for date's weekday across all relays.
        /// </summary>
        public bool TerminalHasNormalOpenState(DateTime date, string TER_Code)
        {
            var day = date.DayOfWeek;
            // Cutting a DayOfWeek name such as Monday to three letters gives Mon, the stored form.
            // The list is fetched through Instance, so a replacement set on that property also
            // serves this lookup.
            var relays = Instance.GetListTimedRelaysByTerminalCode(TER_Code).Select(x => x.data).Where(x => x.REL_Day == day.ToString().Substring(0, 3)).ToList();

            if (relays != null && relays.Count > 0)
            {
                DateTime? start = null;
                DateTime? end = null;

                // Rows are in time order, so each Open is paired with the row right after it.
                // Example with Open 08:00, Close 12:00, Open 13:00, Close 17:00: at 12:30 the
                // first pair has already closed and is skipped, then Open 13:00 is later than
                // 12:30, so the result is false. At 14:00 the second pair encloses the time and
                // the result is true.
                for (var i = 0; i < relays.Count; i++)
                {
                    // Rows that are not Open, such as a Close with no Open right before it or a
                    // Len row, are passed over.
                    if (relays[i].REL_OpenClose == "Open")
                    {
                        //this time has passed
                        start = relays[i].REL_Time;
                        // Only the time of day is compared, so the date part stored in REL_Time
                        // has no effect.
                        if (date.TimeOfDay >= start.Value.TimeOfDay)
                        {

                            //if there is no close for the day or the next close is return true
                            if (i < relays.Count - 1 && relays[i + 1].REL_OpenClose == "Close")
                            {
                                // When an Open is followed directly by a Close, the close time
                                // itself already counts as shut.
                                end = relays[i + 1].REL_Time;
                                if (date.TimeOfDay < end.Value.TimeOfDay)
                                    return true;

                                //If the current time is after the next close then ignore that close and look for the next open/relay combo.
                                i++;
                            }
                            else
                            {
                                // Reached when the Open is the day's last row or is followed by
                                // something other than Close, so the period runs to the end of the
                                // day.
                                return true;
                            }
                        }
                        else
                        {
                            // An Open still in the future means no earlier pair covered the time,
                            // and every later row is later still, so the search stops here.
                            return false;
                        }
                    }
                }
            }

            // Also the result when the weekday has no rows or every pair has already closed.
            return false;
        }


        /// <summary>
        /// Finds relays scheduled at exactly the minute and weekday of dtRelayDue. strTermSearch is
        /// placed right after the JOIN, and the text that follows begins with AND, so the caller
        /// must pass a WHERE clause. Only terminal code, time and day are selected, so the other
        /// fields stay unset.
        /// </summary>
        public List<TimedRelays> CheckTimedRelays(DateTime dtRelayDue, string strTermSearch)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            // Times are matched on the fixed date 1900-01-01 with seconds set to zero; for
            // example, Tuesday 14:05:37 gives 1900-01-01 14:05:00 and Tue. The en-US culture keeps
            // the day name in English.
            parameters.Add(new DataParameter("time", dtRelayDue.ToString("1900-01-01 HH:mm:00"), DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("day", dtRelayDue.ToString("ddd", CultureInfo.CreateSpecificCulture("en-US")), DataParameter.ParamDirection.Input));

            string strSQL = "Select REL_TER_Code, REL_Time, REL_Day From [Timed Relays] "
                          + "JOIN Terminals ON [Timed Relays].REL_TER_Code = Terminals.TER_Code " + strTermSearch
                          + " AND REL_Time  = @time and REL_Day = @day";

            return (DataLayer.GetDataLayer.GetObjectListFromSQL<TimedRelaysDTO>((ConnectionShuttle)null, strSQL, (object)null, parameters.ToArray())).Wrap();
        }


        /// <summary>
        /// Builds SQL CASE text that turns each row's REL_Day into the yyyy-MM-dd date on which
        /// that weekday next falls, with dtStart's own day counted as offset zero.
        /// </summary>
        private string RelayDateAs(DateTime dtStart)
        {
            // SQL expression to select off of day of week, current date,
            // and next 7 days - by making these case inputs, they are modifiable by day

            int intDay = ((int)dtStart.DayOfWeek) + 1;
            // intDay runs from Sunday 1 to Saturday 7. Each weekday's offset is its number minus
            // intDay, plus 7 when that is negative, so offsets range from 0 to 6. For a Wednesday
            // start (intDay 4) the offsets are Wed 0, Thu 1, Fri 2, Sat 3, Sun 4, Mon 5, Tue 6.
            int intsunday = (intDay > 1) ? 8 - intDay : 1 - intDay;
            int intmonday = (intDay > 2) ? 9 - intDay : 2 - intDay;
            int inttueday = (intDay > 3) ? 10 - intDay : 3 - intDay;
            int intwedday = (intDay > 4) ? 11 - intDay : 4 - intDay;
            int intthuday = (intDay > 5) ? 12 - intDay : 5 - intDay;
            int intfriday = (intDay > 6) ? 13 - intDay : 6 - intDay;
            int intsatday = (intDay > 7) ? 14 - intDay : 7 - intDay;

            // The CASE has no ELSE, so any other REL_Day gets NULL. The yyyy-MM-dd text sorts in
            // date order, which the callers' ORDER BY on this value relies on.
            string strCase = "(CASE REL_Day " +
                            " WHEN 'Sun' THEN '" + dtStart.AddDays(intsunday).ToString("yyyy-MM-dd") + "'" +
                            " WHEN 'Mon' THEN '" + dtStart.AddDays(intmonday).ToString("yyyy-MM-dd") + "'" +
                            " WHEN 'Tue' THEN '" + dtStart.AddDays(inttueday).ToString("yyyy-MM-dd") + "'" +
                            " WHEN 'Wed' THEN '" + dtStart.AddDays(intwedday).ToString("yyyy-MM-dd") + "'" +
                            " WHEN 'Thu' THEN '" + dtStart.AddDays(intthuday).ToString("yyyy-MM-dd") + "'" +
                            " WHEN 'Fri' THEN '" + dtStart.AddDays(intfriday).ToString("yyyy-MM-dd") + "'" +
                            " WHEN 'Sat' THEN '" + dtStart.AddDays(intsatday).ToString("yyyy-MM-dd") + "'" +
                            " end)";
            return strCase;
        }

        /// <summary>
        /// C# counterpart of the CASE builder. It returns midnight of the date on which strDay
        /// falls within the seven days starting at dtStart's date. Any other strDay, including
        /// null, leaves default(DateTime), which callers test for in order to skip the row.
        /// </summary>
        private DateTime RelayDateAs(DateTime dtStart, string strDay)
        {
            DateTime result = new DateTime();
            // Dropping the time lets callers add a row's time of day and get an exact moment.
            dtStart = dtStart.Date;
            int intDay = ((int)dtStart.DayOfWeek) + 1;
            switch (strDay)
            {
                case "Sun":
                    int intsunday = (intDay > 1) ? 8 - intDay : 1 - intDay;
                    result = dtStart.AddDays(intsunday);
                    break;
                case "Mon":
                    int intmonday = (intDay > 2) ? 9 - intDay : 2 - intDay;
                    result = dtStart.AddDays(intmonday);
                    break;
                case "Tue":
                    int inttueday = (intDay > 3) ? 10 - intDay : 3 - intDay;
                    result = dtStart.AddDays(inttueday);
                    break;
                case "Wed":
                    int intwedday = (intDay > 4) ? 11 - intDay : 4 - intDay;
                    result = dtStart.AddDays(intwedday);
                    break;
                case "Thu":
                    int intthuday = (intDay > 5) ? 12 - intDay : 5 - intDay;
                    result = dtStart.AddDays(intthuday);
                    break;
                case "Fri":
                    int intfriday = (intDay > 6) ? 13 - intDay : 6 - intDay;
                    result = dtStart.AddDays(intfriday);
                    break;
                case "Sat":
                    int intsatday = (intDay > 7) ? 14 - intDay : 7 - intDay;
                    result = dtStart.AddDays(intsatday);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Finds the first scheduled moment strictly after dtStart among relays on terminals chosen
        /// by strTermSearch, which is spliced in after the JOIN. The result fills only
        /// REL_TER_Code, plus REL_Time holding a full date and time. With no rows it comes back as
        /// a new, unfilled TimedRelays.
        /// </summary>
        public TimedRelays GetNextTimedRelay(DateTime dtStart, string strTermSearch)
        {
            DateTime dtRelayDate = new DateTime();

            TimedRelays objNextRelay = new TimedRelays();

            // Ordering by the computed date and then the time returns the rows in time order
            // across the week that begins on dtStart's day.
            string strSQL = "Select Distinct"
           + " REL_Code, REL_TER_Code, REL_Time, REL_Day, REL_Length, REL_OpenClose, REL_Relay, REL_Date = " + RelayDateAs(dtStart)
           + " From [Timed Relays]"
           + " JOIN Terminals ON [Timed Relays].REL_TER_Code = Terminals.TER_Code " + strTermSearch
           + " order by REL_Date, REL_Time";

            var tempLst = DataLayer.GetDataLayer.GetObjectListFromSQL<TimedRelaysDTO>((ConnectionShuttle)null, strSQL, (object)null, new DataParameter[0]);

            if (tempLst != null && tempLst.Count > 0)
            {
                // Other weekdays always fall after dtStart, so only today's rows whose time has
                // passed are skipped. The first row that remains is the next relay.
                foreach (TimedRelaysDTO item in tempLst)
                {
                    dtRelayDate = RelayDateAs(dtStart, item.REL_Day);
                    if (dtRelayDate != new DateTime())
                    {
                        dtRelayDate = dtRelayDate.Add(item.REL_Time.Value.TimeOfDay);
                        if (dtRelayDate > dtStart) //got date/time after current pc time
                        {
                            objNextRelay.data.REL_TER_Code = item.REL_TER_Code;
                            objNextRelay.data.REL_Time = dtRelayDate;
                            break; //get the first one in the list
                        }
                    }
                }
                if (String.IsNullOrEmpty(objNextRelay.data.REL_TER_Code))  //this will only happen if dtrelaystart is past the last relay time for this week so used next weeks first date/time
                {
                    // The fallback takes the earliest row, which is for today's weekday, and moves
                    // it a week on. Example: dtStart is Wednesday 15:00 and the only rows are Wed
                    // 08:00 and Wed 12:00. Both have passed, so the result is the following
                    // Wednesday at 08:00.
                    dtRelayDate = RelayDateAs(dtStart, tempLst[0].REL_Day);
                    if (dtRelayDate != new DateTime())
                    {
                        dtRelayDate = dtRelayDate.Date.AddDays(7);
                        dtRelayDate = dtRelayDate.Add(tempLst[0].REL_Time.Value.TimeOfDay);
                        objNextRelay.data.REL_TER_Code = tempLst[0].REL_TER_Code;
                        objNextRelay.data.REL_Time = dtRelayDate;
                    }
                }

            }
            return objNextRelay;

        }

        /// <summary>
        /// Reports one relay's state from its latest scheduled action at or before now. It returns
        /// 1 for Open, 0 for Close, and 2 for a Len less than 240 seconds old. It returns -1 when
        /// there are no rows, no past row, or the latest past row is an older Len or another
        /// action. ignoreLenFlag drops Len rows, so the status comes from the last Open or Close.
        /// </summary>
        public int GetTimedRelayStatus(string terminalCode, int relay, bool ignoreLenFlag)
        {
            DateTime dtRelayDate = new DateTime();
            int intStatus = -1;

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", terminalCode, DataParameter.ParamDirection.Input));

            // Starting the week six days back maps each weekday to its latest occurrence up to and
            // including today. On a Wednesday, Thursday is six days ago, Tuesday is yesterday and
            // Wednesday is today.
            string strSQL = "Select Distinct"

                           + " REL_Code, REL_TER_Code, REL_Time, REL_Day, REL_Length, REL_OpenClose, REL_Relay, REL_Date = " + RelayDateAs(DateTime.Now.AddDays(-6))
                           + " From [Timed Relays]"
                           + " WHERE REL_TER_Code = @code"
                           + " And REL_Relay = " + relay.ToString();
            if (ignoreLenFlag)
                strSQL += " And REL_OpenClose != 'Len'";
            // Descending order puts the newest moment first, so the loop can stop at the first row
            // not in the future.
            strSQL += " order by REL_Date desc, REL_Time desc";



            var tempLst = DataLayer.GetDataLayer.GetObjectListFromSQL<TimedRelaysDTO>((ConnectionShuttle)null, strSQL, (object)null, parameters.ToArray());
            if (tempLst != null && tempLst.Count > 0)
            {
                foreach (TimedRelaysDTO item in tempLst)
                {
                    // Must use the same start as the SQL, so each row's date here matches the date
                    // it was ordered by.
                    dtRelayDate = RelayDateAs(DateTime.Now.AddDays(-6), item.REL_Day);
                    if (dtRelayDate != new DateTime())
                    {
                        dtRelayDate = dtRelayDate.Add(item.REL_Time.Value.TimeOfDay);
                        if (dtRelayDate <= DateTime.Now) //got date/time before or equal to current pc time
                        {
                            switch (item.REL_OpenClose)
                            {
                                case "Open":
                                    intStatus = 1;
                                    break;
                                case "Close":
                                    intStatus = 0;
                                    break;
                                case "Len":
                                    if ((DateTime.Now - dtRelayDate).TotalSeconds < 240)
                                        intStatus = 2;
                                    break;
                            }
                            // Only the latest past row decides the status; the loop ends here even
                            // when that row is an old Len that set nothing.
                            break;
                        }
                    }
                }
            }
            return intStatus;

        }

    }
}
