using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService.Rotas;
using welrobex.Common.Data;
using System;
using System.Linq;

namespace iTimeBusinessLayer.Business.SelfService.RSA2
{
    /// <summary>
    /// RSA2 upkeep of an employee's shift set and of the status of the slot records behind the shifts.
    /// </summary>
    public sealed class ModShiftSet
    {
        private static volatile ModShiftSet instance;
        private static object syncRoot = new Object();

        private ModShiftSet() { }

        public static ModShiftSet Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ModShiftSet();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// A single id read back from a query or procedure (column SLR_Id).
        /// </summary>
        public class ReturnID
        {
            [welrobex.Common.Data.DataAttributes.DataMapping("SLR_Id")]
            public int _returnID { get; set; }
        }

        /// <summary>
        /// Makes sure the daily record and the shift records of the employee's shift set exist for
        /// the day; only dates from today on are written when createFromToday is set.
        /// </summary>
        public void CheckEmployeeShiftSet(int clockNo, string companyCode, DateTime shiftDate, bool createFromToday)
        {
            if (clockNo < 1 || (createFromToday && shiftDate.Date < DateTime.Today))
                return;

            EmployeeShiftsRepository.Instance.CheckEmployeeShiftSet(clockNo, shiftDate.Date);
        }

        /// <summary>
        /// Gives the latest slot record of the shift the status, unless that is its status already.
        /// A shift without a slot record (not an RSA2 shift) is left alone.
        /// </summary>
        public void CheckSlotRecordStatus(int clockNo, DateTime shiftDate, string wkdCode, string status, int seqNo, string userName)
        {
            int slrId = LatestSlotRecordId(clockNo, shiftDate, wkdCode, seqNo);
            if (slrId > 0)
                SetStatus(slrId, status, userName);
        }

        /// <summary>
        /// As CheckSlotRecordStatus, but on the newest slot record of the same slot, which is the
        /// current one where the slot has been filled again since the shift was made.
        /// </summary>
        public void CheckSlotRecordStatus2(int clockNo, DateTime shiftDate, string wkdCode, string status, int seqNo, string userName)
        {
            int slrId = LatestSlotRecordId(clockNo, shiftDate, wkdCode, seqNo);
            if (slrId > 0)
                SetStatus(Slot_RecordsRepository.Instance.GetLatestSLRIDForSlot(slrId), status, userName);
        }

        /// <summary>
        /// The highest SLR_Id of the shift; a seqNo of 0 takes any sequence number. 0 when there is none.
        /// </summary>
        private int LatestSlotRecordId(int clockNo, DateTime shiftDate, string wkdCode, int seqNo)
        {
            string sql = "SELECT SLR_Id FROM Slot_Records WHERE SLR_SHR_Clock_No = @ClockNo" +
                " AND SLR_SHR_Shift_Date = @ShiftDate AND SLR_SHR_WKD_Code = @ShiftCode" +
                (seqNo > 0 ? " AND SLR_Shift_SeqNo = @SeqNo" : "") +
                " ORDER BY SLR_Id DESC";

            var ids = DataLayer.GetDataLayer.GetUsingRawQuery<ReturnID>(sql,
                new DataParameter("ClockNo", clockNo),
                new DataParameter("ShiftDate", shiftDate.Date),
                new DataParameter("ShiftCode", wkdCode),
                new DataParameter("SeqNo", seqNo));

            return ids.Count > 0 ? ids[0]._returnID : 0;
        }

        private void SetStatus(int slrId, string status, string userName)
        {
            if (slrId < 1)
                return;

            var latest = Slot_Record_StatusRepository.Instance.GetLatestStatusForSLRID(slrId);
            if (latest != null && latest.data != null && string.Equals(latest.data.SSA_Description, status, StringComparison.OrdinalIgnoreCase))
                return;

            Slot_Record_StatusRepository.Instance.InsertSlotRecordStatus(slrId, status, DateTime.Now, userName);
        }
    }
}
