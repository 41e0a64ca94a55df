/*
 * Declares a read of the latest status for an int slot record id, and an insert of a status row.
 */
using iTimeBusinessLayer.Business.SelfService.Rotas;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface ISlot_Record_StatusRepository
    {
        Slot_Record_Status_Latest GetLatestStatusForSLRID(int SLR_id);
        /// <summary>
        /// The insert takes a description, a timestamp and a user name.
        /// </summary>
        void InsertSlotRecordStatus(int retSLR_Id, string StatusDesc, DateTime TimeStamp, string Username);
    }
}
