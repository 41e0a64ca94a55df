/*
 * Manages contractor records keyed by clock number and badge ids. It covers lookups by badge or
 * raw badge, duplicate checks that skip the contractor's own row, bulk access-profile updates run
 * as raw SQL, and zone tracking. A zone change, made either directly by badge or from a terminal
 * access event, first saves the contractor's zone, terminal, reader, date and time, then records a
 * movement row for the same clock number. Dates are split into a date-only value and a time
 * carried on 1 January 1900.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class ContractorsRepository : IContractorsRepository
    {
        private ContractorsRepository()
        {

        }

        private static object syncRoot = new Object();

        private static volatile IContractorsRepository instance;

        /// <summary>
        /// Double-checked lazy singleton: the volatile field and the lock give one instance on
        /// first concurrent access. The setter can replace it, and null makes the next read create
        /// a new one.
        /// </summary>
        public static IContractorsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ContractorsRepository();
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
        /// Returns the wrapped result of a single-row query on CON_Badge_Id; callers check HasData
        /// to see whether a contractor was found.
        /// </summary>
        public Contractors GetContractorFromBadgeId(string badgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("badgeId", badgeId)
            };

            var condition = $"WHERE CON_Badge_Id = @badgeId";
            return DataLayer.GetDataLayer.GetObject<ContractorsDTO>(null, null, null, condition, null, dataParameters.ToArray()).Wrap();
        }
        /// <summary>
        /// True only when a different clock number already uses the badge, so re-saving a
        /// contractor with its own badge gives false.
        /// </summary>
        public bool CheckContractorsBadgeExists(int clockNo, string badgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo),
                new DataParameter("badgeId", badgeId)
            };

            const string condition = "WHERE CON_ClockNumber <> @clockNo AND CON_Badge_Id = @badgeId";
            if (DataLayer.GetDataLayer.GetCount<ContractorsDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }
            return false;
        }
        /// <summary>
        /// Same check as the badge version, but against CON_RawBadgeID.
        /// </summary>
        public bool CheckContractorsRawBadgeExists(int clockNo, string rawBadgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo),
                new DataParameter("rawBadgeId", rawBadgeId)
            };

            const string condition = "WHERE CON_ClockNumber <> @clockNo AND CON_RawBadgeID = @rawBadgeId";
            if (DataLayer.GetDataLayer.GetCount<ContractorsDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }
            return false;
        }

        public void ChangeZoneByBadgeId(string badgeId, string zoneCode)
        {
            var contractor = GetContractorFromBadgeId(badgeId);
            // Unknown badges are ignored: nothing is saved and no movement is logged.
            if (contractor.HasData())
            {
                DateTime? Con_ZON_Date = null;
                DateTime? Con_ZON_Time = null;

                // A null or empty zone leaves date and time null, clearing the position. Otherwise
                // a current time of 14:05:30 gives today's date and a time of 1900-01-01 14:05:30.
                if (zoneCode != null && zoneCode != "") { Con_ZON_Date = DateTime.Now.Date; }
                if (zoneCode != null && zoneCode != "") { Con_ZON_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second); }

                contractor.data.CON_ZON_Code = zoneCode;
                // Terminal and reader are blanked, matching the empty terminal and '\0' reader
                // written to the movement below.
                contractor.data.CON_TER_Code = "";
                contractor.data.CON_TER_Reader = (char?)'\0';
                contractor.data.CON_ZON_Date = Con_ZON_Date;
                contractor.data.CON_ZON_Time = Con_ZON_Time;
                contractor.data.Save();

                // The movement is logged after the save, with status 'M' and the clock number read
                // from the loaded record.
                MovementContractorsRepository.Instance.Add("", zoneCode, contractor.data.CON_ClockNumber, badgeId, 'M', '\0');
            }
        }

        public void UpdateContractorsAccessProfile(int clockNo, string accessProfile)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo),
                new DataParameter("accessProfile", accessProfile)
            };

            // Sets the profile on the row with this clock number; if no row matches, nothing
            // changes.
            const string condition = "UPDATE [Contractors] SET CON_ACP_code = @accessProfile WHERE CON_ClockNumber = @clockNo";
            DataLayer.GetDataLayer.ExecuteRawQuery(condition, dataParameters.ToArray());
        }

        public bool HasAccessControl(int clockNo)
        {
            var contractor = new Contractors(clockNo);

            // A non-blank profile code is enough. Otherwise access control comes only from 'A'
            // exception schedules for this contractor, and a null or empty list gives false.
            if (contractor.HasData() && !String.IsNullOrWhiteSpace(contractor.data.CON_ACP_Code))
            {
                return true;
            }

            List<Person_Access_Exceptions_Schedules> item = Person_Access_Exceptions_SchedulesRepository.Instance.GetListAllForPersonTypeAndClockNumber(PersonType.Contractor, clockNo, 'A');

            return item != null && item.Count > 0;
        }
        public void UpdateContractorsChangeAccessProfileCode(string key, string code)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("key", key),
                new DataParameter("code", code)
            };

            // Re-points every contractor holding profile key to code, so all rows with 'OLD'
            // become 'NEW'.
            var condition = @"UPDATE [Contractors] SET CON_ACP_Code = @code WHERE CON_ACP_Code = @key";
            DataLayer.GetDataLayer.ExecuteRawQuery(condition, dataParameters.ToArray());
        }
        public bool CheckIsContractor(int clockNo)
        {
            const string condition = "WHERE CON_ClockNumber = @clockNo";

            var dataParameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNo)
            };

            if (DataLayer.GetDataLayer.GetCount<ContractorsDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }

            return false;
        }
        /// <summary>
        /// pin is used as the clock number. The contractor must exist, or an ApplicationException
        /// is thrown before anything is written.
        /// </summary>
        public void ProcessContractorAccessEvent(string terminalCode, int pin, string badgeId, string zone, int reader, int reason, DateTime date, char status)
        {
            var contractorsDTO = new Contractors(pin);

            var contractorObject = contractorsDTO.data;
            if (contractorObject == null)
            {
                throw new ApplicationException($"No contractor found for clock number: {pin}");
            }
            // Only the first character of the reader number is kept: reader 3 gives '3', and
            // reader 12 gives '1'.
            var readerchar = reader.ToString().ToCharArray()[0];
            contractorObject.CON_ZON_Code = zone;
            contractorObject.CON_TER_Code = terminalCode;
            contractorObject.CON_TER_Reader = readerchar;
            contractorObject.CON_ZON_Date = new DateTime(date.Year, date.Month, date.Day);
            contractorObject.CON_ZON_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);
            // The contractor's position is saved before the movement row is built.
            contractorsDTO.SaveRecord();

            //if the badgeid is empty, not numeric or zero then replace it with the contractor's badge id
            bool bIsNumeric;
            Decimal dBadgeId;
            bIsNumeric = Decimal.TryParse(badgeId, out dBadgeId);
            // A null value, '', 'ABC' and '0.00' all fall back to the stored badge. '00123' parses
            // to 123, which is nonzero, so the original text '00123' is kept.
            badgeId = String.IsNullOrEmpty(badgeId) ||
                 (!bIsNumeric) ||
                (bIsNumeric && dBadgeId == 0) ? contractorObject.CON_Badge_Id : badgeId;

            //save the movementContractor record
            var movContractor = new MovementContractors();
            var movContractorObject = movContractor.data;
            movContractorObject.MVC_TER_Code = terminalCode;
            movContractorObject.MVC_ZON_Code = zone;
            movContractorObject.MVC_Clock_No = pin;
            movContractorObject.MVC_Badge_Id = badgeId;
            movContractorObject.MVC_Status = status;
            movContractorObject.MVC_Reader = reader.ToString().ToCharArray()[0];
            movContractorObject.MVC_Date = new DateTime(date.Year, date.Month, date.Day);
            movContractorObject.MVC_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);
            // The reason number is stored as text, so reason 7 becomes '7'.
            movContractorObject.MVC_MVR_Code = reason.ToString();
            movContractor.SaveRecord();
        }
        
        /// <summary>
        /// Despite the parameter name, this matches CON_RawBadgeID rather than the badge id.
        /// </summary>
        public Contractors GetContractorFromRawBadgeId(string badgeId)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("badgeId", badgeId)
            };

            var condition = $"WHERE CON_RawBadgeID = @badgeId";
            return DataLayer.GetDataLayer.GetObject<ContractorsDTO>(null, null, null, condition, null, dataParameters.ToArray()).Wrap();
        }
    }
}
