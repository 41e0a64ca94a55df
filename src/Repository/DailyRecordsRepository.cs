/*
 * Reads, creates, updates and deletes daily records keyed by clock number and shift date, through
 * a lazily created shared instance. Reads pass WHERE text or key parameters to the data layer and
 * wrap the DTOs as DailyRecords objects. Most writes send raw parameterised UPDATE or DELETE
 * statements. The two creation methods fill a new DailyRecords object and save it, and one of them
 * asks WorkingRotaDaysRepository for the shift assignment type when none is supplied. Each call
 * stands alone against the table; no method depends on another having run first.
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
    /// Repository class for Daily Records table/view. 
    /// </summary>
    /// <exclude/>
    public sealed class DailyRecordsRepository : IDailyRecordsRepository
    {

        private static volatile IDailyRecordsRepository instance;
        private static object syncRoot = new Object();

        private DailyRecordsRepository() { }

        public static IDailyRecordsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Same double-checked lock as the other repositories: the inner check
                        // stops two racing threads from each creating an instance.
                        if (instance == null)
                        {
                            instance = new DailyRecordsRepository();
                        }
                    }
                }

                return instance;
            }

            // Assigning here swaps the implementation that every later caller of Instance
            // receives.
            set { instance = value; }
        }

        public List<DailyRecords> welrobex_ss_get_DailyRecordsByShiftAndClockNumber(int ClockNo, DateTime FromDate, DateTime ToDate)
        {
            // BETWEEN includes both ends, so passing the same day as FromDate and ToDate returns
            // that day's records for the clock number. No ORDER BY is given, so the database
            // decides the row order.
            return DataLayer.GetDataLayer.GetObjectList<DailyRecordsDTO>(null, null, @"WHERE (DYR_Shift_Date BETWEEN @From_Shift_Date AND @To_Shift_Date) AND DYR_Clock_No = @ClockNo", null, new DataParameter("From_Shift_Date", FromDate), new DataParameter("To_Shift_Date", ToDate), new DataParameter("ClockNo", ClockNo)).Wrap<DailyRecords, DailyRecordsDTO>();
 
        }
        /// <summary>
        /// Builds a new record with time, late, missed-clocking, flag and lock fields set to null,
        /// a zero shift bonus and the record marked as scheduled, then stores it through
        /// SaveRecord.
        /// </summary>
        public void CreateDailyRecord(int clockno, DateTime  shiftdate, string shift, string ogdCode, string assignmentType, string rotaCode, int weekno)
        {
            DailyRecords data = new DailyRecords();
            data.data.DYR_Clock_No = clockno;
            data.data.DYR_Shift_Date = shiftdate;
            data.data.DYR_WKD_Code = shift;
            data.data.DYR_Time = null;
            data.data.DYR_Clocked_Late = null;
            data.data.DYR_Missed_Clocking = null;
            data.data.DYR_WKD_Flag = null;
            data.data.DYR_Locked = null;
            data.data.DYR_OGD_Code = ogdCode;
            data.data.DYR_ShiftBonus = 0.00M;
            data.data.DYR_Is_Unscheduled = false;
            data.data.DYR_Week_No = weekno;
            // Only the empty string is tested, so any other value, null included, goes to
            // Char.Parse, which accepts exactly one character: "S" parses, "SH" throws.
            if (assignmentType != "")
                data.data.DYR_Shift_Assignment_Type = Char.Parse(assignmentType);
            if(assignmentType == "")
            {
                // An empty assignmentType defaults to 'S'. A rota day found below can override it.
                data.data.DYR_Shift_Assignment_Type = Char.Parse("S");
                if(rotaCode != null && rotaCode != "")
                {
                   // The rota is queried only when a shift code is present, for the single day
                   // shiftdate to shiftdate. With a blank shift, no rota code or no matching rota
                   // day, the 'S' default stands. Otherwise the first returned rota day decides
                   // the type.
                   var rota = !string.IsNullOrWhiteSpace(shift) ? iTimeBusinessLayer.Repository.WorkingRotaDaysRepository.Instance.ForCodeBetweenDates(rotaCode, shiftdate, shiftdate) : null;
                    if(rota != null && rota.Count > 0)
                        data.data.DYR_Shift_Assignment_Type = Char.Parse(rota[0].data.WRD_Shift_Assignment_Type.ToString());
                }
            }
            data.SaveRecord();
        }
        public DailyRecords GetDailyScheduled(int DYR_Clock_No, DateTime DYR_Shift_Date)
        {
            // Unlike GetwkdOGDCodeDailyRecord, no WHERE text is passed here, only the two named
            // key parameters.
            return DataLayer.GetDataLayer.GetObject<DailyRecordsDTO>(null, null, null,null,null, new DataParameter("DYR_Clock_No", DYR_Clock_No), new DataParameter("DYR_Shift_Date", DYR_Shift_Date)).Wrap<DailyRecords>();
        }

        public void UpdateDailyScheduledShift(int DYR_Clock_No, DateTime DYR_Shift_Date, string FirstShift)
        {
            // Changes the shift code of every row matching the clock number and date. The date is
            // sent as given, without the .Date trimming used elsewhere in this class.
            string sSQL = "UPDATE [Daily Records] SET DYR_WKD_Code = @FirstShift WHERE DYR_Clock_No = @DYR_Clock_No AND DYR_Shift_Date = @DYR_Shift_Date";
            DataLayer.GetDataLayer.ExecuteRawQuery(sSQL, new DataParameter("DYR_Clock_No", DYR_Clock_No), new DataParameter("DYR_Shift_Date", DYR_Shift_Date), new DataParameter("FirstShift", FirstShift));

        }

        public void DeleteDailyScheduledShift(int DYR_Clock_No, DateTime DYR_Shift_Date)
        {
          // Removes all records for the clock number on that date whatever their shift code,
          // unlike DeleteDailyRecordByClockNoAndShiftCodeAndWKDCode, which also filters on the
          // code.
          string sSQL = "DELETE [Daily Records] WHERE DYR_Clock_No = @DYR_Clock_No AND DYR_Shift_Date = @DYR_Shift_Date";
          DataLayer.GetDataLayer.ExecuteRawQuery(sSQL, new DataParameter("DYR_Clock_No", DYR_Clock_No), new DataParameter("DYR_Shift_Date", DYR_Shift_Date));
        }

        public void UpdateDailyOGDCodeForClockNoAndShiftDate(int clockNo, DateTime shiftDate, string code)
        {
            string sSQL = "UPDATE [Daily Records] SET DYR_OGD_Code = @code WHERE DYR_Clock_No = @clockNo AND DYR_Shift_Date = @shiftDate";
            DataLayer.GetDataLayer.ExecuteRawQuery(sSQL, new DataParameter("clockNo", clockNo), new DataParameter("shiftDate",shiftDate), new DataParameter("code",code));
        }

        public void UpdateDailyShiftAndAssignmentTypeForClockNoAndShiftDate(int clockNo, DateTime shiftDate, char assignmentType,string shiftCode = null, string ogdCode =null)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("clockNo", clockNo));
            parametersList.Add(new DataParameter("shiftDate", shiftDate.Date));
            parametersList.Add(new DataParameter("assignmentType", assignmentType));
            // Both optional parameters are added even when the SQL text does not reference them.
            parametersList.Add(new DataParameter("shiftCode", shiftCode));
            parametersList.Add(new DataParameter("ogdCode", ogdCode));
            string strSQL = @"UPDATE [Daily Records] SET DYR_Shift_Assignment_Type = @assignmentType ";
            if (shiftCode!= null)
                strSQL += @",DYR_WKD_Code = @shiftCode ";
            if(ogdCode!= null)
                strSQL += @",DYR_OGD_Code = @ogdCode ";

            // The leading space keeps WHERE apart from the last SET item.
            strSQL += @" WHERE DYR_Clock_No = @clockNo AND DYR_Shift_Date = @shiftDate";

            DataLayer.GetDataLayer.ExecuteRawQuery(strSQL, parametersList.ToArray());
        }

        /// <summary>
        /// An overload that takes a bonus and a ready-made char assignment type and does no rota
        /// lookup. Fields it does not set keep the DailyRecords defaults, and it saves through
        /// data.Save rather than SaveRecord.
        /// </summary>
        public void CreateDailyRecord(int clockNo, DateTime shiftDate, string shiftCode, decimal bonus, string ogdCode, char assignmentType)
        {
            DailyRecords data = new DailyRecords();
            data.data.DYR_Clock_No = clockNo;
            data.data.DYR_Shift_Date = shiftDate;
            data.data.DYR_WKD_Code = shiftCode;
            data.data.DYR_ShiftBonus = bonus;
            data.data.DYR_OGD_Code = ogdCode;
            data.data.DYR_Shift_Assignment_Type = assignmentType;
            data.data.Save();
        }
        /// <summary>
        /// Overwrites notes, bonus and late flag together for one clock number and date. The late
        /// flag is written here as a char.
        /// </summary>
        public void saveDirtyData(string DailyNotes, decimal DailyBonus, char ClockedLate, int clockNo, DateTime shiftDate)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("@DailyNotes", DailyNotes));
            parametersList.Add(new DataParameter("@DailyBonus",DailyBonus));
            parametersList.Add(new DataParameter("@ClockedLate", ClockedLate));
            parametersList.Add(new DataParameter("@clockNo", clockNo));
            parametersList.Add(new DataParameter("@shiftDate", shiftDate));
            string strSQL = @"UPDATE [Daily Records] SET DYR_Notes = @DailyNotes, DYR_Bonus = @DailyBonus, DYR_Clocked_Late=@ClockedLate WHERE DYR_Clock_No = @clockNo And DYR_Shift_Date=@shiftDate";
            DataLayer.GetDataLayer.ExecuteRawQuery(strSQL, parametersList.ToArray());
        }

        /// <summary>
        /// Deletes only when the shift code also matches, and compares the date part of shiftDate
        /// only.
        /// </summary>
        public void DeleteDailyRecordByClockNoAndShiftCodeAndWKDCode(int clockNo, string wkdCode, DateTime shiftDate)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("@clockNo", clockNo));
            parametersList.Add(new DataParameter("@wkdCode", wkdCode));
            parametersList.Add(new DataParameter("@shiftDate", shiftDate.Date));
            string strSQL = @"DELETE FROM [Daily Records] WHERE DYR_Clock_no = @clockNo AND DYR_WKD_Code = @wkdCode AND DYR_Shift_Date = @shiftDate";
            DataLayer.GetDataLayer.ExecuteRawQuery(strSQL, parametersList.ToArray());
        }

        /// <summary>
        /// Blanks the late flag to an empty string rather than null.
        /// </summary>
        public bool ClearLateFlag(int clockNo, DateTime shiftDate) 
        {

            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("@clockNo", clockNo));
            parametersList.Add(new DataParameter("@shiftDate", shiftDate.Date));

            string strSQL = @"UPDATE [Daily Records] SET DYR_Clocked_Late = '' WHERE DYR_Clock_no = @clockNo AND DYR_Shift_Date = @shiftDate";

            DataLayer.GetDataLayer.ExecuteRawQuery(strSQL, parametersList.ToArray());
            // Returns true whenever the query call returns, whether or not any row matched.
            return true;
        
        }

        /// <summary>
        /// chkLate is an int written into DYR_Clocked_Late, and the date is matched exactly as
        /// passed.
        /// </summary>
        public void UpdateDailyNotesandDailyBonus(int clockNo, string DailyNotes, decimal DailyBonus, int chkLate, DateTime shiftDate)
        {
            string sSQL = "UPDATE [Daily Records] SET DYR_Notes = @DailyNotes,DYR_Bonus = @DailyBonus,DYR_Clocked_Late = @chkLate WHERE DYR_Clock_No = @clockNo AND DYR_Shift_Date = @shiftDate";
            DataLayer.GetDataLayer.ExecuteRawQuery(sSQL, new DataParameter("clockNo", clockNo), new DataParameter("DailyNotes", DailyNotes), new DataParameter("DailyBonus", DailyBonus), new DataParameter("chkLate", chkLate), new DataParameter("shiftDate",shiftDate));

        }

        public DailyRecords GetwkdOGDCodeDailyRecord(int DYR_Clock_No, DateTime DYR_Shift_Date)
        {
            List<DataParameter> parametersList = new List<DataParameter>();
            parametersList.Add(new DataParameter("@DYR_Clock_No", DYR_Clock_No));
            parametersList.Add(new DataParameter("@DYR_Shift_Date", DYR_Shift_Date));

            string strSQL = @"WHERE DYR_Clock_No = @DYR_Clock_No AND DYR_Shift_Date = @DYR_Shift_Date";

            // Reads one record by clock number and exact shift date, passing the filter as WHERE
            // text.
            return DataLayer.GetDataLayer.GetObject<DailyRecordsDTO>(null, null, null, strSQL, null, parametersList.ToArray()).Wrap<DailyRecords>();        
        }
    }
}
