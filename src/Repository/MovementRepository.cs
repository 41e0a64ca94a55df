/*
 * Records badge reads as Movement rows and checks for repeats. Add stamps each row with the local
 * clock, splitting it into a date-only MOV_Date and a MOV_Time that keeps just the time of day.
 * CheckMovementRecordExists matches on clock number, reader, date and time, so a read that is
 * already stored can be detected before it is saved again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class MovementRepository : IMovementRepository
    {
        private static volatile IMovementRepository instance;
        private static object syncRoot = new Object();

        private MovementRepository() { }

        public static IMovementRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new MovementRepository();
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
        /// Added the movment.
        /// </summary>
        /// <param name="terCode">The ter code.</param>
        /// <param name="zonCode">The zon code.</param>
        /// <param name="clockNo">The clock no.</param>
        /// <param name="badgeId">The badge.</param>
        /// <param name="status">The status.</param>
        /// <param name="reader">The reader.</param>
        public void Add(String terCode, String zonCode, int clockNo, String badgeId, char status, char reader)
        {
            Business.Movement m = new Business.Movement();

            m.data.MOV_TER_Code = terCode;
            m.data.MOV_ZON_Code = zonCode;
            m.data.MOV_Clock_No = clockNo;
            m.data.MOV_Badge_Id = badgeId;
            m.data.MOV_Status = status;
            m.data.MOV_Reader = reader;
            // Truncates to midnight of today, so all rows of the same day share one MOV_Date
            // value.
            m.data.MOV_Date = DateTime.Now.Date;
            // Keeps hour, minute and second on the code's fixed base day and drops milliseconds. A
            // read at 14:05:09.734 is stored as 14:05:09 on that base day, so times compare across
            // days.
            m.data.MOV_Time = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            m.data.Save();

        }

        /// <summary>
        /// Checks if a duplicate Movement Reocrd exists
        /// </summary>
        /// <param name="clockNo">Clock Number</param>
        /// <param name="Reader">Reader</param>
        /// <param name="Date">Movement Date</param>
        /// <param name="Time">Movement Time</param>
        /// <returns>Returns a true or false</returns>
        public bool CheckMovementRecordExists(int? clockNo, char? Reader, DateTime? Date, DateTime? Time)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNo", clockNo));
            parameters.Add(new DataParameter("Reader", Reader));
            parameters.Add(new DataParameter("Date", Date));
            parameters.Add(new DataParameter("Time", Time));

            // All four columns must match exactly. Date has to be date-only and Time must sit on
            // the same base day with whole seconds, as Add writes them, or a stored read will not
            // be found.
            string wherestr = "WHERE MOV_Clock_No = @clockNo AND MOV_Reader = @Reader AND MOV_Date = @Date AND MOV_Time = @Time";
            int count = DataLayer.GetDataLayer.GetCount<MovementDTO>(null, wherestr, null, parameters.ToArray());

            if (count == 0)
                return false;
            else
                return true;

        }

    }
}
