/*
 * Maps an AbstractAbsence onto the data of either an AbsenteeRecords or an AbsenteeRequest,
 * copying fields one by one, turning TimeSpan values into whole minutes and shortening notes. It
 * also turns a minute count back into a TimeSpan. The class holds no state besides its lazily
 * created shared instance, so the conversions can be called in any order.
 */
using System;
using System.Dynamic;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer;

namespace iTimeBusinessLayer.Repository.SelfService.Absences
{
    /// <summary>
    /// Data manager class. Handles all database interaction required by the object.
    /// </summary>
    public sealed class AbstractAbsenceRepository : IAbstractAbsenceRepository
    {

        #region Singleton
        private static object syncRoot = new Object();
        /// <summary>
        /// Shared across threads: the getter creates it once under syncRoot, while the setter
        /// replaces it without locking.
        /// </summary>
        private static volatile IAbstractAbsenceRepository instance;

        // Create SingleTon
        private AbstractAbsenceRepository() { }

        // Auto create AbstractAbsenceRepository object
        public static IAbstractAbsenceRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new AbstractAbsenceRepository();
                        }
                    }
                }
                return instance;
            }
            // Auto create AbstractAbsenceRepository object
            set
            {
                instance = value;
            }
        }
        #endregion

        public AbsenteeRecords ConvertToAbsenteeRecord(AbstractAbsence abs)
        {
            var record = new AbsenteeRecords{
            data = {
                    ABR_Id = abs.ID,
                    ABR_Clock_No = abs.Clock_No,
                    ABR_Shift_Date = abs.Shift_Date,
                    ABR_Type = abs.Type,
                    ABR_Code = abs.Code,
                    ABR_Code2 = abs.Code_2,
                    ABR_Days = abs.Days,
                    ABR_Period = abs.Period,
                    ABR_Flag = abs.Flag
                }
            };
            // Convert.ToInt32 rounds the double minutes to the nearest integer, with halves going
            // to the even number, so 90.5 minutes stores 90 and 91.5 stores 92; values beyond the
            // int range throw OverflowException.
            record.data.ABR_Time  = (int?)Convert.ToInt32(abs.Time.TotalMinutes);
            record.data.ABR_Time_Unpaid = (int?)Convert.ToInt32(abs.Unpaid_Time.TotalMinutes);
            record.data.ABR_Rate = abs.Rate;
            record.data.ABR_Start_Date = abs.Start_Date;
            record.data.ABR_Start_Time = abs.Start_Time;
            record.data.ABR_Finish_Date = abs.Finish_Date;
            record.data.ABR_Finish_Time = abs.Finish_Time;
            // The null-conditional keeps missing notes null instead of calling Truncate on them.
            record.data.ABR_Notes = abs.Notes?.Truncate(97, "...");
            record.data.ABR_User_Id = abs.User_ID;
            record.data.ABR_Bonus  = (decimal?)abs.Bonus;
            record.data.ABR_Is_Authorised1 = abs.Is_Authorised1;
            record.data.ABR_Is_Authorised2 = abs.Is_Authorised2;
            record.data.ABR_Request_Code = abs.Request_Code;
            record.data.ABR_CC_Code = abs.CC_Code;
            record.data.ABR_WKD_Code = abs.WKD_Code; 
            return record;
        }

        public AbsenteeRequest ConvertToAbsenteeRequest(AbstractAbsence abs)
        {
            var request = new AbsenteeRequest{
            data = {
                    ABQ_Id = abs.ID,
                    ABQ_Clock_No = abs.Clock_No,
                    ABQ_Shift_Date = abs.Shift_Date,
                    ABQ_Type = abs.Type,
                    ABQ_Code = (int?)Convert.ToInt32(abs.Code),
                    ABQ_Code2 = abs.Code_2,
                    ABQ_Days = abs.Days,
                    ABQ_Period = abs.Period,
                    ABQ_Flag = abs.Flag
                }
            };
            // Zero or negative working time is stored as 0, so -30 minutes gives 0, whereas unpaid
            // time on the next line keeps its sign.
            request.data.ABQ_Time  = abs.Time.TotalMinutes > 0 ? (int?)Convert.ToInt32(abs.Time.TotalMinutes) : 0;
            request.data.ABQ_Time_Unpaid = (int?)Convert.ToInt32(abs.Unpaid_Time.TotalMinutes);
            request.data.ABQ_Rate = abs.Rate;
            request.data.ABQ_Start_Date = abs.Start_Date;
            request.data.ABQ_Start_Time = abs.Start_Time;
            request.data.ABQ_Finish_Date = abs.Finish_Date;
            request.data.ABQ_Finish_Time = abs.Finish_Time;
            request.data.ABQ_Notes = abs.Notes?.Truncate(97, "...");
            // Daily notes exist only on the request and get the same null-safe shortening as the
            // main notes.
            request.data.DailyNote = abs.DailyNotes?.Truncate(97, "...");
            request.data.ABQ_User_Id = abs.User_ID;
            request.data.ABQ_Bonus  = (decimal?)abs.Bonus;
            request.data.ABQ_Is_Authorised1 = abs.Is_Authorised1;
            request.data.ABQ_Is_Authorised2 = abs.Is_Authorised2;
            request.data.ABQ_Request_Code = abs.Request_Code;
            request.data.ABQ_CC_Code = abs.CC_Code;
            request.data.ABQ_WKD_Code = abs.WKD_Code; 
            
            return request;
        }

        public TimeSpan SetTotalMinutes(int totalMinutes)
        {
            // Both dates start at 1 January 1900, so after minutes are added to the second, their
            // difference is exactly the requested span: 90 gives 01:30:00 and -30 gives -00:30:00.
            // An input negative enough to reach before year 1 makes AddMinutes throw.
            System.DateTime dTime1 = new System.DateTime(1900, 1, 1);
            System.DateTime dTime2 = new System.DateTime(1900, 1, 1);   

            dTime2 = dTime2.AddMinutes(totalMinutes);           
            return dTime2 - dTime1;
        }
    }
}
