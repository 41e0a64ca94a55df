/*
 * Saves one clocking record per call through the Poll business object. The two CreatePollRecord
 * overloads differ in the fixed swipe source they store and in what goes into the function and
 * data fields. Both split the clocking moment and the current time into separate date and time
 * fields. The single instance is created lazily under a lock and can be replaced through the
 * Instance setter.
 */
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class PollRepository : IPollRepository
    {
        private static volatile IPollRepository instance;
        private static object syncRoot = new Object();

        private PollRepository() { }

        public static IPollRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) instance = new PollRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public void CreatePollRecord(string terminalCode, int pin, string badgeId, int reader,
                                        DateTime date, string terminalType)
        {
            Poll poll = new Poll();
            // Fields are set on the DTO that the new Poll already holds, so SaveRecord writes
            // them.
            PollDTO dto = poll.data;
            dto.PLL_TER_Code = terminalCode;
            dto.PLL_Clock_No = pin;
            dto.PLL_Badge_Id = badgeId;
            dto.PLL_Swipe = "ACU";
            dto.PLL_Function = "000";

            // Date fields keep only the day, at midnight. Time fields keep hours, minutes and
            // seconds on 1 January 1900 and drop milliseconds, so 14:05:30.750 becomes 14:05:30 on
            // that base day.
            dto.PLL_Clocked_Date = new DateTime(date.Year, date.Month, date.Day);
            dto.PLL_Clocked_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);
            dto.PLL_Logged_Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            dto.PLL_Logged_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            // This overload stores the reader number as text; for example, reader 2 becomes "2".
            dto.PLL_Data = reader.ToString();
            poll.SaveRecord();
        }

        public void CreatePollRecord(string terminalCode, int pin, string badgeId, string action,
                                        DateTime date, string data)
        {
            Poll poll = new Poll();
            PollDTO dto = poll.data;
            dto.PLL_TER_Code = terminalCode;
            dto.PLL_Clock_No = pin;
            dto.PLL_Badge_Id = badgeId;
            // This overload stores the caller's action as the function code and the caller's data
            // text in the data field.
            dto.PLL_Swipe = "ZK";
            dto.PLL_Function = action;

            dto.PLL_Clocked_Date = new DateTime(date.Year, date.Month, date.Day);
            dto.PLL_Clocked_Time = new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second);
            dto.PLL_Logged_Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            dto.PLL_Logged_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            dto.PLL_Data = "0";
            if (data != "0")
            {
                dto.PLL_Data = data;
            }

            poll.SaveRecord();
        }
    }
}
