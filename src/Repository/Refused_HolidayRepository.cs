using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Refused holiday records. The table has no shift date column: RFH_RequestDate holds the
    /// shift date the holiday was asked for, and RFH_RefusalDate the moment of the refusal.
    /// </summary>
    public sealed class Refused_HolidayRepository : IRefused_HolidayRepository
    {
        #region PROPERTIES AND VARIABLES

        // Lazy loading singleton
        private static volatile IRefused_HolidayRepository instance;
        private static object syncRoot = new Object();

        #endregion

        #region CONSTRUCTORS
        private Refused_HolidayRepository()
        {
        }
        #endregion

        #region METHODS

        public static IRefused_HolidayRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Refused_HolidayRepository();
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
        /// Copies the refused absence request into a refusal record, refused now by the current
        /// user.
        /// </summary>
        public void WriteRefusalRecordFromABQ(AbsenteeRequest rec, int setBySystem)
        {
            Refused_Holiday refusal = new Refused_Holiday();
            refusal.data.RFH_ClockNo = rec.data.ABQ_Clock_No.GetValueOrDefault();
            refusal.data.RFH_Code = rec.data.ABQ_Code;
            refusal.data.RFH_Days = rec.data.ABQ_Days;
            refusal.data.RFH_Period = rec.data.ABQ_Period;
            refusal.data.RFH_Flag = rec.data.ABQ_Flag;
            refusal.data.RFH_Time = rec.data.ABQ_Time;
            refusal.data.RFH_Time_Unpaid = rec.data.ABQ_Time_Unpaid;
            refusal.data.RFH_Start_Date = rec.data.ABQ_Start_Date;
            refusal.data.RFH_Start_Time = rec.data.ABQ_Start_Time;
            refusal.data.RFH_Finish_Date = rec.data.ABQ_Finish_Date;
            refusal.data.RFH_Finish_Time = rec.data.ABQ_Finish_Time;
            refusal.data.RFH_Notes = rec.data.ABQ_Notes;
            refusal.data.RFH_User_Id = rec.data.ABQ_User_Id;
            refusal.data.RFH_RequestDate = rec.data.ABQ_Shift_Date.HasValue ? rec.data.ABQ_Shift_Date.Value.Date : (DateTime?)null;

            SaveRefusal(refusal, setBySystem);
        }

        /// <summary>
        /// Copies the cleared absence record into a refusal record, refused now by the current
        /// user.
        /// </summary>
        public void WriteRefusalRecordFromABR(AbsenteeRecords rec, int setBySystem)
        {
            Refused_Holiday refusal = new Refused_Holiday();
            refusal.data.RFH_ClockNo = rec.data.ABR_Clock_No.GetValueOrDefault();
            refusal.data.RFH_Code = rec.data.ABR_Code;
            refusal.data.RFH_Days = rec.data.ABR_Days;
            refusal.data.RFH_Period = rec.data.ABR_Period;
            refusal.data.RFH_Flag = rec.data.ABR_Flag;
            refusal.data.RFH_Time = rec.data.ABR_Time;
            refusal.data.RFH_Time_Unpaid = rec.data.ABR_Time_Unpaid;
            refusal.data.RFH_Start_Date = rec.data.ABR_Start_Date;
            refusal.data.RFH_Start_Time = rec.data.ABR_Start_Time;
            refusal.data.RFH_Finish_Date = rec.data.ABR_Finish_Date;
            refusal.data.RFH_Finish_Time = rec.data.ABR_Finish_Time;
            refusal.data.RFH_Notes = rec.data.ABR_Notes;
            refusal.data.RFH_User_Id = rec.data.ABR_User_Id;
            refusal.data.RFH_RequestDate = rec.data.ABR_Shift_Date.HasValue ? rec.data.ABR_Shift_Date.Value.Date : (DateTime?)null;

            SaveRefusal(refusal, setBySystem);
        }

        /// <summary>
        /// A refusal with only the clock number, shift date and holiday code; type is stored as
        /// RFH_SetBySystem (0 when a user refused, 1 when the system did).
        /// </summary>
        public void InsertRefusedHoliday(int clockNo, DateTime shiftDate, int code, int type)
        {
            Refused_Holiday refusal = new Refused_Holiday();
            refusal.data.RFH_ClockNo = clockNo;
            refusal.data.RFH_Code = code;
            refusal.data.RFH_RequestDate = shiftDate.Date;

            SaveRefusal(refusal, type);
        }

        private static void SaveRefusal(Refused_Holiday refusal, int setBySystem)
        {
            refusal.data.RFH_RefusedBy = iTimeSettingsHelper.GetiTimeUserName();
            refusal.data.RFH_RefusalDate = DateTime.Now;
            refusal.data.RFH_SetBySystem = setBySystem;

            refusal.SaveRecord();
        }

        /// <summary>
        /// The refusals for the clock number and shift date with the name and colour of their
        /// holiday type, oldest refusal first.
        /// </summary>
        public List<DayViewRefused_Holiday> GetRefusedHoliday(int clockNo, DateTime shiftDate)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", clockNo));
            dataParameters.Add(new DataParameter("shiftDate", shiftDate.Date));

            string sql = "SELECT HLT_Name, HLT_Colour, RFH_RefusedBy, RFH_RefusalDate, RFH_SetBySystem " +
                "FROM [Refused Holiday] LEFT JOIN [Holiday Types] ON HLT_Code = RFH_Code " +
                "WHERE RFH_ClockNo = @clockNo AND RFH_RequestDate = @shiftDate ORDER BY RFH_RefusalDate ASC";
            var list = GetDataLayer.GetObjectListFromSQL<DayViewRefusedHolidayDTO>(null, sql, null, dataParameters.ToArray());

            return (List<DayViewRefused_Holiday>)list.Wrap();
        }

        #endregion
    }
}
