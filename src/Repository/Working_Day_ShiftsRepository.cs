/*
 * Maintains the rows in Working_Day_Shifts, which link a rota day to one or more working-day codes
 * with a sequence number and optional tolerance times. A day's shifts are replaced by deleting its
 * rows and then inserting new ones; a caller that adds several shifts deletes only before the
 * first. The class can also delete all rows for a rota and its child rotas, copy one rota's rows
 * to another code, and count one day's rows. It is reached through a single lazily created
 * instance that can be replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Working_Day_ShiftsRepository : IWorking_Day_ShiftsRepository
    {
        private static object syncRoot = new Object();
        private static volatile IWorking_Day_ShiftsRepository instance;

        private Working_Day_ShiftsRepository() { }

        public static IWorking_Day_ShiftsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Working_Day_ShiftsRepository();
                        }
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
        /// When delete is true (the default), the day's existing rows are removed before the
        /// insert, so repeated calls with the default replace the day's shifts rather than add to
        /// them.
        /// </summary>
        public void AddWorking_Day_ShiftsForRotaAndNumber(string rotaCode, int number, string newShift,
            int newSequence, DateTime? newBefore, DateTime? newAfter, bool delete = true)
        {
            if (delete)
            {
                DeleteWorking_Day_ShiftsForRotaAndNumber(rotaCode, number);
            }

            // A null, empty or whitespace shift inserts nothing, so with delete true the call only
            // clears the day.
            if(!string.IsNullOrWhiteSpace(newShift))
            {
                List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
                ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                ldp.Add(new welrobex.Common.Data.DataParameter("number", number, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                ldp.Add(new welrobex.Common.Data.DataParameter("newShift", newShift, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                ldp.Add(new welrobex.Common.Data.DataParameter("newSequence", newSequence, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                ldp.Add(new welrobex.Common.Data.DataParameter("newBefore", newBefore, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                ldp.Add(new welrobex.Common.Data.DataParameter("newAfter", newAfter, welrobex.Common.Data.DataParameter.ParamDirection.Input));

                // The insert selects from Rotas, so one row is written for each Rotas row with
                // that code and none when no rota has it; the stored rota code is taken from
                // Rotas.
                string sql = 
                    "INSERT INTO [Working_Day_Shifts] (WDS_WRD_ROT_Code, WDS_WRD_No, WDS_WKD_code, WDS_SeqNo, WDS_Tolerance_Before, WDS_Tolerance_After) " +
                    "SELECT ROT_Code, @number, @newShift, @newSequence, @newBefore, @newAfter " +
                    "FROM [Rotas] WHERE ROT_Code = @rotaCode";

                welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(sql, ldp.ToArray());
            }
        }

        public void DeleteWorking_Day_ShiftsForRotaAndNumber(string rotaCode, int number)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            ldp.Add(new welrobex.Common.Data.DataParameter("number", number, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            // This matches one rota code and one day number exactly; it does not reach into child
            // rotas.
            string where = @"WHERE WDS_WRD_ROT_Code = @rotaCode AND WDS_WRD_No = @number";

            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<Data.Working_Day_ShiftsDTO>(null, null, null, where, null, ldp.ToArray());
        }

        public void DeleteWorking_Day_ShiftsForRota(string rotaCode)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            // This covers the rota and the rotas whose parent is that rota, the same scope as
            // DeleteWorkingRotaDaysForAllRota.
            string where = @"WHERE WDS_WRD_ROT_Code IN (SELECT ROT_Code FROM Rotas WHERE (ROT_Code = @rotaCode OR ROT_RotationParentRota = @rotaCode))";

            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<Data.Working_Day_ShiftsDTO>(null, null, null, where, null, ldp.ToArray());
        }

        public void DuplicateWorking_Day_ShiftsForRota(string rotaCode, string newRotaCode)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            ldp.Add(new welrobex.Common.Data.DataParameter("newRotaCode", newRotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            // Every row of the source rota is copied under newRotaCode with the same day numbers,
            // sequences and tolerances; existing rows under newRotaCode are not removed first, so
            // a second call adds the copies again.
            string sql =
            "INSERT INTO [Working_Day_Shifts] (WDS_WRD_ROT_Code, WDS_WRD_No, WDS_WKD_Code, WDS_SeqNo, WDS_Tolerance_Before, WDS_Tolerance_After) " +
            "SELECT @newRotaCode, WDS_WRD_No, WDS_WKD_Code, WDS_SeqNo, WDS_Tolerance_Before, WDS_Tolerance_After " +
            "FROM [Working_Day_Shifts] WHERE WDS_WRD_ROT_Code = @rotaCode";

            welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(sql, ldp.ToArray());
        }

        /// <summary>
        /// Gives the same count per day as the WDS_SHIFT_COUNT subquery in the rota-days grid
        /// query.
        /// </summary>
        public int GetShiftCount(string rotaCode, int number)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            ldp.Add(new welrobex.Common.Data.DataParameter("number", number, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            string where = @"WHERE WDS_WRD_ROT_Code = @rotaCode AND WDS_WRD_No = @number";

            return welrobex.Common.Data.DataLayer.GetDataLayer.GetCount<Data.Working_Day_ShiftsDTO>(null, where, null, ldp.ToArray());
        }
    }
}
