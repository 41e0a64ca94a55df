/*
 * Declares int-returning lookups between slot, position and shift keys, an insert from a shift
 * record, and updates. Parameter names such as retSPO_Id and retSPS_ID match the int results that
 * the lookups return.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface ISlot_RecordsRepository
    {
        int CountSlot_RecordsSchedulePostionSlotsForRota(string rotaCode);
        int GetLatestSLRIDForSlot(int SLR_id);
        int GetSLRID(int ClockNo, System.DateTime ShiftDate, string ShiftCode);
        int InsertSlotRecordFromShiftRecord(int ClockNo, System.DateTime ShiftDate, string WKDCode, int SeqNo, int retSPS_ID);
        int SPOIdFromPOSId(int SPS_SLO_Id);
        int SPSIdFromSPOIdSLOId(int retSPO_Id, int SPS_SLO_Id);
        void UpdateRSA2SlotRecords(int ClockNo, System.DateTime ShiftDate, string WKDCode, int SeqNo, int SPS_SLO_Id);
        /// <summary>
        /// Overload that adds a userName to the same arguments.
        /// </summary>
        void UpdateRSA2SlotRecords(int ClockNo, System.DateTime ShiftDate, string WKDCode, int SeqNo, int SPS_SLO_Id, string userName);
    }
}
