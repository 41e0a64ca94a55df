/*
 * Creates, reads and deletes daily notes attached to a clock number, shift date and shift code,
 * and maps origin codes to descriptions. Each note carries an origin code, an origin type and an
 * origin id, which other methods use to find, copy or delete the notes belonging to a source
 * record. SaveAnomalyNotes works with ExceptionsRepository: it copies one note's type and detail
 * onto a note for each linked exception, creating any that are missing. Reads go through the
 * shared data layer using WHERE text, full SQL or the welrobex_GetDayViewDailyNotes stored
 * procedure, and the repository itself is a lazily created shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using welrobex.Common.Data;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository class for Daily_Notes table/view. 
    /// </summary>
    /// <exclude/>
    public sealed class Daily_NotesRepository : IDaily_NotesRepository
    {

        private static volatile IDaily_NotesRepository instance;
        private static object syncRoot = new Object();

        private Daily_NotesRepository() { }

        public static IDaily_NotesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The inner null check under the lock stops two threads that raced past
                        // the outer check from each creating an instance.
                        if (instance == null)
                        {
                            instance = new Daily_NotesRepository();
                        }
                    }
                }

                return instance;
            }

            // Assigning here replaces the instance without locking, for every later caller.
            set { instance = value; }
        }

        /// <summary>
        /// Stores a new note with an empty SIT code, note type id 0 and the current local time as
        /// its creation stamp, saved straight through data.Save.
        /// </summary>
        public void CreateDailyNotes(int clockno, DateTime shiftdate, string shift, string origin, string originType, int origin_Id ,string userName,string notes)
        {
            Daily_Notes data = new Daily_Notes();
            data.data.DNO_Clock_No = clockno;
            data.data.DNO_Shift_Date= shiftdate;
            data.data.DNO_WKD_Code = shift;
            data.data.DNO_SIT_Code = "";
            data.data.DNO_Origin = origin;
            data.data.DNO_Origin_Type = originType;
            data.data.DNO_Origin_Id = origin_Id;
            data.data.DNO_NTY_Id = 0;
            data.data.DNO_Username = userName;
            data.data.DNO_Created = DateTime.Now;
            data.data.DNO_Detail = notes;
            data.data.Save();
        }

        /// <summary>
        /// originId is compared with DNO_Id, the note's own id, not with DNO_Origin_Id. The shift
        /// date is compared by date part only.
        /// </summary>
        public Daily_Notes GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCode(int clockNo,int originId, DateTime shiftDate, string wkdCode)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("clockNo", clockNo));
            parametersList.Add(new DataParameter("originId", originId));
            parametersList.Add(new DataParameter("shiftDate", shiftDate.Date));
            parametersList.Add(new DataParameter("wkdCode", wkdCode));
            string strSQL = @"WHERE DNO_Clock_No = @clockNo AND DNO_Id = @originId AND DNO_Shift_Date = @shiftDate AND DNO_WKD_Code = @wkdCode";
            return DataLayer.GetDataLayer.GetObject<Daily_NotesDTO>(null, null, null, strSQL, null, parametersList.ToArray()).Wrap<Daily_Notes>();

        }

        /// <summary>
        /// Uses the same filter as the method above, but runs it as full SQL into the day-view DTO
        /// and returns the first wrapped row, or the default value when nothing matches.
        /// </summary>
        public DailyNotesDayView GetDaily_NotesByClockNoAndOriginIdAndShiftDateAndWKDCodeDayView(int clockNo, int originId, DateTime shiftDate, string wkdCode)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("clockNo", clockNo));
            parametersList.Add(new DataParameter("originId", originId));
            parametersList.Add(new DataParameter("shiftDate", shiftDate.Date));
            parametersList.Add(new DataParameter("wkdCode", wkdCode));
            string strSQL = @"select * from Daily_Notes WHERE DNO_Clock_No = @clockNo AND DNO_Id = @originId AND DNO_Shift_Date = @shiftDate AND DNO_WKD_Code = @wkdCode";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<Daily_NotesDayViewDTO>(null, strSQL, null, parametersList.ToArray()).Wrap<DailyNotesDayView>().FirstOrDefault();

        }

        public Daily_Notes GetDaily_NotesByOriginIdAndOrigin(int originId, string origin)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("originId", originId));
            parametersList.Add(new DataParameter("origin", origin));
            string strSQL = @"WHERE DNO_Origin_Id = @originId AND DNO_Origin = @origin";
            // Returns a single note for a source record. Callers test HasData on the result to
            // tell whether one exists, as SaveAnomalyNotes does.
            return DataLayer.GetDataLayer.GetObject<Daily_NotesDTO>(null, null, null, strSQL, null, parametersList.ToArray()).Wrap<Daily_Notes>();
        }  

        public void SaveAnomalyNotes(Daily_Notes dailyNotes)
        {
            // DNO_Origin_Id must be set on dailyNotes, because .Value throws
            // InvalidOperationException when a nullable holds no value.
            var exceptions = ExceptionsRepository.Instance.GetListExceptionsLinkedByOriginId(dailyNotes.data.DNO_Origin_Id.Value);
            foreach (var exc in exceptions)
            {
                // Each linked exception's EXC_Code is looked up as a note's origin id under origin
                // SCH. An existing note gets only its type and detail overwritten; its other
                // fields are kept.
                var notes = GetDaily_NotesByOriginIdAndOrigin(exc.data.EXC_Code,"SCH");
                if (notes.HasData())
                {
                    notes.data.DNO_NTY_Id = dailyNotes.data.DNO_NTY_Id;
                    notes.data.DNO_Detail = dailyNotes.data.DNO_Detail;
                    notes.SaveRecord();
                }
                else
                {
                    // A missing note takes its clock number and shift code from the exception and
                    // its origin id from EXC_Code. Its date, origin, origin type, note type, SIT
                    // code and detail are copied from dailyNotes.
                    notes = new Daily_Notes();
                    notes.data.DNO_Clock_No = exc.data.EXC_Clock_No.Value;
                    notes.data.DNO_WKD_Code = exc.data.EXC_WKD_Code;
                    notes.data.DNO_Origin_Id = exc.data.EXC_Code;
                    notes.data.DNO_Shift_Date = dailyNotes.data.DNO_Shift_Date;
                    notes.data.DNO_Origin = dailyNotes.data.DNO_Origin;
                    notes.data.DNO_Origin_Type = dailyNotes.data.DNO_Origin_Type;
                    notes.data.DNO_NTY_Id = dailyNotes.data.DNO_NTY_Id;
                    notes.data.DNO_SIT_Code = dailyNotes.data.DNO_SIT_Code;
                    notes.data.DNO_Detail = dailyNotes.data.DNO_Detail;
                    notes.SaveRecord();
                }
            }
        }

        /// <summary>
        /// Maps a short or long origin code to a translated description, a canonical origin code
        /// and, for some codes, an origin type. ABR is resolved through type: origin ABR with type
        /// PS gives "Paid Sick", "ABR", "PS". An unmatched code leaves all three outputs empty.
        /// </summary>
        public void GetTypeDetails(string origin, string type, string extra, out string description, out string orgCode, out string orgType)
        {
            description = "";
            orgCode = "";
            orgType = "";
            if (origin == "ABR")
                origin = type;
            switch (origin)
            {
                case "AR":
                case "ACR":
                    description = "Activity Record";
                    orgCode = "ACR";
                    break;
                case "ARS":
                    description = "Activity Record";
                    orgCode = "ACR";
                    break;
                case "SR":
                case "SHR":
                    // For SR and SHR, type only changes the description: SWP selects the
                    // swap/cover text.
                    description = type == "SWP" ? "Shift Swap/Shift Cover" : "Shift Record";
                    orgCode = "SHR";
                    break;
                case "PH":
                        description = "Paid Holiday";
                        orgCode = "ABR";
                        orgType = "PH";
                    break;
                case "PS":
                case "P½":
                        description = "Paid Sick";
                        orgCode = "ABR";
                        orgType = "PS";
                    break;
                case "US":
                        description = "Unpaid Sick";
                        orgCode = "ABR";
                        orgType = "US";
                    break;
               case "PA":
                        description = "Paid Absence";
                        orgCode = "ABR";
                        orgType = "PA";
                    break;
                case "UA":
                        description = "Unpaid Absence";
                        orgCode = "ABR";
                        orgType = "UA";
                    break;
                case "OT":
                case "OTD":
                    description = "Overtime";
                    orgCode = "OTD";
                    // Overtime takes the first two characters of extra as its type, so extra "XY9"
                    // gives "XY". An extra only one character long makes Substring throw.
                    if (string.IsNullOrEmpty(extra))
                        orgType = "";
                    else
                        orgType = extra.Substring(0, 2);
                    break;
                case "XS":
                    description = "XS Hours";
                    orgCode = "OTD";
                    orgType = "XS";
                    break;
                case "EI":
                case "EXR":
                    description = "Exceptional Item";
                    orgCode = "EXR";
                    orgType = "";
                    break;
                case "AN":
                case "EXC":
                    description = "Anomaly";
                    orgCode = "EXC";
                    orgType = "AN";
                    break;
                case "CK":
                case "CLK":
                    description = "Clocking Record";
                    orgCode = "CLK";
                    break;
                case "DY":
                case "DYR":
                    description = "Daily Record";
                    orgCode = "DYR";
                    break;
                case "CCA":
                    description = "Scheduling Anomaly";
                    orgCode = "SCH";
                    orgType = "CCA";
                    break;
            }
            // Only the description is translated, never the codes. This runs for every origin,
            // including unmatched ones.
            description = LanguageHelper.Get(description);
        }

        public List<DailyNotesDayView> GetListAllPopulateNotes(int clocknumber, DateTime dnoshiftdate)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("EmpClockNumber", clocknumber));
            // The date goes to the stored procedure as a yyyyMMdd string, so any time part of
            // dnoshiftdate is dropped.
            parametersList.Add(new DataParameter("ShiftDate", dnoshiftdate.ToString("yyyyMMdd")));
            var dailyNotes = DataLayer.GetDataLayer.GetListUsingStoredProcedure<Daily_NotesDayViewDTO>("welrobex_GetDayViewDailyNotes", parametersList.ToArray());

            return dailyNotes.Wrap<DailyNotesDayView, Daily_NotesDayViewDTO>();
        }


        public void DeleteDailyNotesByIdAndOrigin(string origin,int OriginId)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("@origin",origin));
            parametersList.Add(new DataParameter("@OriginId",OriginId));
            // Deletes every note from one source record, matched on origin code and origin id
            // together.
            string strSQL = @"DELETE FROM [Daily_Notes] WHERE DNO_Origin = @origin AND DNO_Origin_Id = @OriginId";
            DataLayer.GetDataLayer.ExecuteRawQuery(strSQL, parametersList.ToArray());
        }

        public List<Daily_Notes> GetPopulateNotes(int m_OrgId)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("m_OrgId", m_OrgId));
            // Filters on the note's own id, DNO_id. The LEFT JOIN to Absentee Request adds no
            // columns because only DNO.* is selected, and it keeps matching notes that have no
            // request.
            string strSQL = @"SELECT DNO.*  FROM [Daily_Notes] DNO  LEFT JOIN [Absentee Request] ABQ on ABQ.ABQ_Id = DNO.DNO_Origin_Id  WHERE DNO_id =@m_OrgId ";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<Daily_NotesDTO>(null, strSQL, null, parametersList.ToArray()).Wrap<Daily_Notes>();
        }
    }
}
