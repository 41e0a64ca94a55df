/*
 * Finds and creates slot records for employee shift records. Creating one is a chain of calls.
 * SPOIdFromPOSId maps a slot id to an SPO id, and SPSIdFromSPOIdSLOId combines both into an SPS
 * id. InsertSlotRecordFromShiftRecord then inserts the slot record for the shift and returns its
 * id, and when that id is positive, Slot_Record_StatusRepository records an Active status. Both
 * UpdateRSA2SlotRecords overloads run this chain; they differ only in the user name stored with
 * the status. The other members find the newest slot record id for a shift or a slot, and count
 * slot records for a rota.
 */
using System;
namespace iTimeBusinessLayer
{
    using System.Collections.Generic;
    using System.Linq;
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Business.SelfService.RSA2;
    using iTimeBusinessLayer.Data;
    using System.Web;
    using static welrobex.Common.Data.DataLayer;

    namespace Repository
    {

        // Sealed MEANS CANNOT INHERIT FROM IT. 
        public sealed class Slot_RecordsRepository : ISlot_RecordsRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISlot_RecordsRepository instance;
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// Private by default, so objects come only from the Instance getter.
            /// </summary>
            Slot_RecordsRepository()
            {

            }
            #endregion

            #region METHODS

            public static ISlot_RecordsRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new Slot_RecordsRepository();
                        }
                    }
                    return instance;
                }
                // Replaces the shared instance without locking, and later reads of Instance return
                // the replacement.
                set
                {
                    instance = value;
                }
            }

            /// <summary>
            /// Returns the latest SLR_id for the ClockNo and Date and Shift Code provided.
            /// </summary>
            /// <param name="ClockNo">Employee ClockNo</param>
            /// <param name="ShiftDate">Date of Shift</param>
            /// <param name="ShiftCode">WorkingDay Sch Code</param>
            /// <returns>SLR_id from the latest Slot Record generated.</returns>
            public int GetSLRID(Int32 ClockNo, DateTime ShiftDate, String ShiftCode)
            {
                // TOP 1 with ORDER BY SLR_Id DESC returns the highest id among the shift's slot
                // records. For example, ids 40 and 57 for the same clock number, date and shift
                // code give 57.
                var raw = "Select TOP 1 SLR_Id FROM Slot_Records WHERE SLR_SHR_Clock_No = @ClockNo";
                raw += " AND SLR_SHR_Shift_Date = @ShiftDate AND SLR_SHR_WKD_Code = @ShiftCode";
                raw += " order by SLR_Id DESC";

                DataParameter[] parameters = new DataParameter[]{
                        new DataParameter("ClockNo", ClockNo),
                        new DataParameter("ShiftDate", ShiftDate),
                        new DataParameter("ShiftCode", ShiftCode)};

                var Ids = GetDataLayer.GetUsingRawQuery<ModShiftSet.ReturnID>(raw, parameters);

                // The first row is read directly, so the code expects at least one slot record to
                // match.
                return Ids[0]._returnID;
            }

            public int GetLatestSLRIDForSlot(int SLR_id)
            {
                // The stored procedure's result is a ReturnID, and its _returnID is returned as
                // the latest id.
                int id_return = GetDataLayer.GetUsingStoredProcedure<ModShiftSet.ReturnID>("welrobex_itime_RSA2_GetLatestSLRIDForSlot", new DataParameter("@SLR_id", SLR_id))._returnID;

                return id_return;
            }

            public int SPOIdFromPOSId(int SPS_SLO_Id)
            {
                int retSPO_Id = 0;

                // The output parameter @SPO_id starts at 0. The value returned is the first entry
                // of ExecuteStoredProcedure's result, cast to int.
                retSPO_Id = (int)GetDataLayer.ExecuteStoredProcedure("welrobex_itime_RSA2_SPOIdFromPOSId",
                    new DataParameter("@Predefined_Slot_Id", SPS_SLO_Id),
                    new DataParameter("@SPO_id", retSPO_Id, DataParameter.ParamDirection.Output))[0].Value;

                return retSPO_Id;
            }

            public int SPSIdFromSPOIdSLOId(int retSPO_Id, int SPS_SLO_Id)
            {
                int retSPS_ID = 0;

                // Uses the same output-parameter pattern: @SPS_id starts at 0, and the first
                // result, cast to int, becomes the return value.
                retSPS_ID = (int)GetDataLayer.ExecuteStoredProcedure("welrobex_itime_RSA2_SPSIdFromSPOIdSLOId",
                    new DataParameter("@SPO_id", retSPO_Id),
                    new DataParameter("@SLO_id", SPS_SLO_Id),
                    new DataParameter("@SPS_id", retSPS_ID, DataParameter.ParamDirection.Output))[0].Value;

                return retSPS_ID;
            }

            public int InsertSlotRecordFromShiftRecord(int ClockNo, DateTime ShiftDate, String WKDCode, int SeqNo, int retSPS_ID)
            {
                int retSLR_Id = 0;

                // Passes the shift's key fields and the SPS id, and returns the first result from
                // the procedure as the new slot record id. Callers treat only values above zero as
                // a created record.
                retSLR_Id = (int)GetDataLayer.ExecuteStoredProcedure("welrobex_itime_RSA2_InsertSlotRecordfromShiftRecord"
                   , new DataParameter("@ClockNo", ClockNo)
                   , new DataParameter("@ShiftDate", ShiftDate)
                   , new DataParameter("@ShiftCode", WKDCode)
                   , new DataParameter("@Shift_SeqNo", SeqNo)
                   , new DataParameter("@SPS_id", retSPS_ID)
                   , new DataParameter("@SLR_id", retSLR_Id, DataParameter.ParamDirection.Output))[0].Value;

                return retSLR_Id;
            }

            // Cut down version of InsertSlotRecordsForShiftRecord - used when we are updating (rather than deleting - Active) the slot
            // associated with an existing ShiftRecord
            public void UpdateRSA2SlotRecords(Int32 ClockNo, DateTime ShiftDate, String WKDCode, Int32 SeqNo, Int32 SPS_SLO_Id)
            {

                // The order of these calls matters, because each one uses the id produced by the
                // call before it.
                int retSPO_Id = SPOIdFromPOSId(SPS_SLO_Id);
                int retSPS_ID = SPSIdFromSPOIdSLOId(retSPO_Id, SPS_SLO_Id);
                int retSLR_Id = InsertSlotRecordFromShiftRecord(ClockNo, ShiftDate, WKDCode, SeqNo, retSPS_ID);
         
                // The status is stamped one second after the current local time and uses the fixed
                // user name SelfService.
                if (retSLR_Id > 0)
                { Slot_Record_StatusRepository.Instance.InsertSlotRecordStatus(retSLR_Id, "Active", DateTime.Now.AddSeconds(1), "SelfService"); }
               
            }

            // Cut down version of InsertSlotRecordsForShiftRecord - used when we are updating (rather than deleting - Active) the slot
            // associated with an existing ShiftRecord
            public void UpdateRSA2SlotRecords(Int32 ClockNo, DateTime ShiftDate, String WKDCode, Int32 SeqNo, Int32 SPS_SLO_Id, string userName)
            {

                int retSPO_Id = SPOIdFromPOSId(SPS_SLO_Id);
                int retSPS_ID = SPSIdFromSPOIdSLOId(retSPO_Id, SPS_SLO_Id);
                int retSLR_Id = InsertSlotRecordFromShiftRecord(ClockNo, ShiftDate, WKDCode, SeqNo, retSPS_ID);

                // Behaves like the other overload, except that the status carries the caller's
                // user name.
                if (retSLR_Id > 0)
                { Slot_Record_StatusRepository.Instance.InsertSlotRecordStatus(retSLR_Id, "Active", DateTime.Now.AddSeconds(1), userName); }
            }

            public int CountSlot_RecordsSchedulePostionSlotsForRota(string rotaCode)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("rotaCode", rotaCode));

                List<JoinParameters> joinList = new List<JoinParameters>();
                // Joins Slot_Records to Schedule_Position_Slots on the SPS id, then to Slots on
                // the slot id, so each slot record can be filtered by its slot's rota.
                joinList.Add(new JoinParameters(
                        "Slot_Records",
                        "SLR_SPS_Id",
                        "Schedule_Position_Slots",
                        "SPS_Id",
                        JoinParameters.JoinType.InnerJoin));
                joinList.Add(new JoinParameters(
                        "Schedule_Position_Slots",
                        "SPS_SLO_Id",
                        "Slots",
                        "SLO_Id",
                        JoinParameters.JoinType.InnerJoin));


                string whereClause = "WHERE SLO_ROT_Code = @rotaCode";

                // Counts the joined rows for the rota code. For example, three slot records whose
                // slots belong to rota R1 give 3.
                return GetDataLayer.GetCountJoin<Slot_RecordsDTO>("Slot_Records", joinList, whereClause, null, null, dataParameters.ToArray());
            }

            #endregion
        }
    }
}
