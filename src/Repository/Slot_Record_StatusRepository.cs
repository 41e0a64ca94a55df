/*
 * Reads and writes status rows for slot records through two stored procedures: one returns the
 * latest status of a slot record, the other inserts a new status. Slot_RecordsRepository calls
 * InsertSlotRecordStatus after it creates a slot record. The shared instance is created under a
 * lock the first time it is read, and the setter can replace it.
 */
using System;
namespace iTimeBusinessLayer
{
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using System.Web;
    using iTimeBusinessLayer.Business.SelfService.Rotas;
    using static welrobex.Common.Data.DataLayer;

    namespace Repository
    {

        // Sealed MEANS CANNOT INHERIT FROM IT. 
        public sealed class Slot_Record_StatusRepository : ISlot_Record_StatusRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISlot_Record_StatusRepository instance;
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// Private by default, so Instance is the only way to obtain an object.
            /// </summary>
            Slot_Record_StatusRepository()
            {

            }
            #endregion

            #region METHODS

            public static ISlot_Record_StatusRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new Slot_Record_StatusRepository();
                        }
                    }
                    return instance;
                }
                set
                {
                    instance = value;
                }
            }

            public Slot_Record_Status_Latest GetLatestStatusForSLRID(int SLR_id)
            {
                // The slot record id is passed as @SLR_id, and the procedure's result is wrapped
                // into a Slot_Record_Status_Latest business object.
                return (Slot_Record_Status_Latest)GetDataLayer.GetUsingStoredProcedure<Slot_Record_Status_LatestDTO>("welrobex_itime_RSA2_GetLatestStatusForSLRID", new DataParameter("@SLR_id", SLR_id)).Wrap();
            }

            public void InsertSlotRecordStatus(int retSLR_Id, string StatusDesc, DateTime TimeStamp, string Username)
            {
                // Writes one status row that links the description, timestamp and user name to the
                // slot record id. Nothing is returned to the caller.
                GetDataLayer.ExecuteStoredProcedure("welrobex_itime_RSA2_InsertSlotRecordStatus"
                   , new DataParameter("@SRS_SLR_Id", retSLR_Id)
                   , new DataParameter("@SRS_Status_Description", StatusDesc)
                   , new DataParameter("@SRS_Timestamp", TimeStamp)
                   , new DataParameter("@SRS_USR_Name", Username));
            }

            #endregion
        }
    }
}
