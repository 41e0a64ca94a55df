/*
 * Keeps visitor records keyed by clock number and badge ids. It offers single-row lookups by badge
 * or raw badge, duplicate checks that ignore the visitor's own clock number, raw SQL updates of
 * access profile codes, and zone tracking. A zone change, either by badge or from a terminal
 * access event, saves the visitor's zone, terminal, reader, date and time, and then adds a
 * movement row for that clock number. Times are stored on the date 1 January 1900, beside a
 * separate date-only value.
 */
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public sealed class VisitorsRepository : IVisitorsRepository
    {
        private VisitorsRepository()
        {

        }

        private static object syncRoot = new Object();

        private static volatile IVisitorsRepository instance;

        /// <summary>
        /// Lazily built under syncRoot with a second null check inside the lock, so concurrent
        /// first reads share one repository. Assigning null through the setter makes the next read
        /// build a fresh one.
        /// </summary>
        public static IVisitorsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new VisitorsRepository();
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
        /// Queries on VIS_Badge_Id and wraps the row; ChangeZoneByBadgeId relies on HasData on the
        /// result to tell whether a visitor was found.
        /// </summary>
        public Visitors GetVisitorFromBadgeId(string badgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("badgeId", badgeId)
            };

            var condition = $"WHERE VIS_Badge_Id = @badgeId";
            return DataLayer.GetDataLayer.GetObject<VisitorsDTO>(null, null, null, condition, null, dataParameters.ToArray()).Wrap();
        }
        /// <summary>
        /// A different clock number holding the badge gives true. The visitor's own row is skipped,
        /// so re-saving its badge gives false.
        /// </summary>
        public bool CheckVisitorsBadgeExists(int clockNo, string badgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo),
                new DataParameter("badgeId", badgeId)
            };

            const string condition = "WHERE VIS_ClockNumber <> @clockNo AND VIS_Badge_Id = @badgeId";
            if (DataLayer.GetDataLayer.GetCount<VisitorsDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }
            return false;
        }
        /// <summary>
        /// Same rule as the badge check, applied to VIS_RawBadgeID.
        /// </summary>
        public bool CheckVisitorsRawBadgeExists(int clockNo, string rawBadgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo),
                new DataParameter("rawBadgeId", rawBadgeId)
            };

            const string condition = "WHERE VIS_ClockNumber <> @clockNo AND VIS_RawBadgeID = @rawBadgeId";
            if (DataLayer.GetDataLayer.GetCount<VisitorsDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }
            return false;
        }

        public void ChangeZoneByBadgeId(string badgeId, string zoneCode)
        {
            var visitory = GetVisitorFromBadgeId(badgeId);
            // A badge with no visitor makes this a no-op.
            if (visitory.HasData())
            {
                DateTime? Vis_ZON_Date = null;
                DateTime? Vis_ZON_Time = null;

                // Date and time are set only for a non-empty zone, and null or '' clears them. At
                // 09:15:00 the time saved is 1900-01-01 09:15:00.
                if (zoneCode != null && zoneCode != "") { Vis_ZON_Date = DateTime.Now.Date; }
                if (zoneCode != null && zoneCode != "") { Vis_ZON_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second); }

                visitory.data.VIS_ZON_Code = zoneCode;
                visitory.data.VIS_TER_Code = "";
                // The reader is stored as the null character; the movement below uses the same
                // '\0' and an empty terminal.
                visitory.data.VIS_TER_Reader = (char?)'\0';
                visitory.data.VIS_ZON_Date = Vis_ZON_Date;
                visitory.data.VIS_ZON_Time = Vis_ZON_Time;
                visitory.data.Save();

                // The status 'M' movement is added only after the visitor is saved.
                MovementVisitorsRepository.Instance.Add("", zoneCode, visitory.data.VIS_ClockNumber, badgeId, 'M', '\0');
            }
        }

        public void UpdateVisitorsAccessProfile(int clockNo, string accessProfile)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo),
                new DataParameter("accessProfile", accessProfile)
            };

            // Updates only rows with this clock number; an unknown clock number changes nothing.
            const string condition = "UPDATE [Visitors] SET VIS_ACP_code = @accessProfile WHERE VIS_ClockNumber = @clockNo";
            DataLayer.GetDataLayer.ExecuteRawQuery(condition, dataParameters.ToArray());
        }

        public bool HasAccessControl(int clockNo)
        {
            var visitor = new Visitors(clockNo);

            // Either a non-blank profile or at least one 'A' exception schedule for a visitor
            // counts as access control.
            if (visitor.HasData() && !String.IsNullOrWhiteSpace(visitor.data.VIS_ACP_Code))
            {
                return true;
            }

            List<Person_Access_Exceptions_Schedules> item = Person_Access_Exceptions_SchedulesRepository.Instance.GetListAllForPersonTypeAndClockNumber(PersonType.Visitor, clockNo, 'A');

            return item != null && item.Count > 0;
        }
        public void UpdateVisitorsChangeAccessProfileCode(string key, string code)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("key", key),
                new DataParameter("code", code)
            };

            // Bulk rename: every visitor whose profile code equals key gets code instead.
            var condition = @"UPDATE [Visitors] SET VIS_ACP_Code = @code WHERE VIS_ACP_Code = @key";
            DataLayer.GetDataLayer.ExecuteRawQuery(condition, dataParameters.ToArray());
        }
        public bool CheckIsVisitor(int clockNo)
        {
            const string condition = "WHERE VIS_ClockNumber = @clockNo";

            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo)
            };

            if (DataLayer.GetDataLayer.GetCount<VisitorsDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }

            return false;
        }
        /// <summary>
        /// The visitor must exist for pin, or an ApplicationException is thrown and nothing is
        /// saved.
        /// </summary>
        public void ProcessVisitorAccessEvent(string terminalCode, int pin, string badgeId, string zone, int reader, int reason, DateTime date, char status)
        {
            var visitorsDTO = new Visitors(pin);

            var visitorObject = visitorsDTO.data;
            if(visitorObject == null)
            {
                throw new ApplicationException($"No visitor found for clock number: {pin}");
            }
            // Reader 45 becomes '4'; the same character is reused for the movement row.
            var readerchar = reader.ToString().ToCharArray()[0];
            visitorObject.VIS_ZON_Code = zone;
            visitorObject.VIS_TER_Code = terminalCode;
            visitorObject.VIS_TER_Reader = readerchar;
            // The date keeps year, month and day, and the time keeps hour, minute and second on
            // 1900-01-01, dropping milliseconds.
            visitorObject.VIS_ZON_Date = new DateTime(date.Year, date.Month, date.Day);
            visitorObject.VIS_ZON_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);
            visitorsDTO.SaveRecord();

            //if the badgeid is empty, not numeric or zero then replace it with the visitor's badge id
            Decimal dBadgeId;
            bool bIsNumeric = Decimal.TryParse(badgeId, out dBadgeId);
            // Null, non-numeric text such as 'X1', or zero such as '000' uses the stored
            // VIS_Badge_Id; a nonzero number keeps the text as given.
            badgeId = String.IsNullOrEmpty(badgeId) ||
                 (!bIsNumeric) ||
                (bIsNumeric && dBadgeId == 0) ? visitorObject.VIS_Badge_Id : badgeId;

            //save the movementVisitor record
            var movVisitor = new MovementVisitors();
            var movVisitorObject = movVisitor.data;
            movVisitorObject.MVV_TER_Code = terminalCode;
            movVisitorObject.MVV_ZON_Code = zone;
            movVisitorObject.MVV_Clock_No = pin;
            movVisitorObject.MVV_Badge_Id = badgeId;
            movVisitorObject.MVV_Status = status;
            movVisitorObject.MVV_Reader = readerchar;
            movVisitorObject.MVV_Date = new DateTime(date.Year, date.Month, date.Day);
            movVisitorObject.MVV_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);
            // The reason is stored as its decimal text, so 12 becomes '12'.
            movVisitorObject.MVV_MVR_Code = reason.ToString();
            movVisitor.SaveRecord();
        }
        
        /// <summary>
        /// Matches VIS_RawBadgeID even though the parameter is named badgeId.
        /// </summary>
        public Visitors GetVisitorFromRawBadgeId(string badgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("badgeId", badgeId)
            };

            var condition = $"WHERE VIS_RawBadgeID = @badgeId";
            return DataLayer.GetDataLayer.GetObject<VisitorsDTO>(null, null, null, condition, null, dataParameters.ToArray()).Wrap();
        }
    }
}
