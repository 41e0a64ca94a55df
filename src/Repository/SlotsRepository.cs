/*
 * Maintains the Slots rows of a position: reads them in SLO_CCP_Order, renumbers that order,
 * copies all slots to another position, deletes them, and finds the next order number. Writes are
 * raw SQL with named parameters, and reads use GetDataLayer object queries.
 * GetNextOrderNumberForPosition and ReorderSlotsListForPosition both work on SLO_CCP_Order, which
 * the list queries sort by. Instance is created once under a lock, and its setter can replace it.
 */
using System;
namespace iTimeBusinessLayer
{
    using System.Collections.Generic;
    using System.Linq;
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using System.Web;
    using static welrobex.Common.Data.DataLayer;

    namespace Repository
    {

        // Sealed MEANS CANNOT INHERIT FROM IT. 
        public sealed class SlotsRepository : ISlotsRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISlotsRepository instance;
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            SlotsRepository()
            {

            }
            #endregion

            #region METHODS

            public static ISlotsRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new SlotsRepository();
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
            /// Gives each slot id its 1-based place in the list, with one UPDATE per id. For [12,
            /// 7, 30], slot 12 gets order 1, slot 7 gets 2 and slot 30 gets 3. An id that is not on
            /// this position updates no row but still uses up a number. A repeated id ends up with
            /// its later place. An empty list changes nothing.
            /// </summary>
            public void ReorderSlotsListForPosition(int positionId, List<int> listSlots)
            {
                int slotCount = 1;

                foreach (int slotId in listSlots)
                {
                    List<DataParameter> dataParameters = new List<DataParameter>();
                    dataParameters.Add(new DataParameter("positionId", positionId));
                    dataParameters.Add(new DataParameter("slotId", slotId));
                    dataParameters.Add(new DataParameter("order", slotCount));

                    string sqlQuery = "UPDATE Slots " +
                                    "SET SLO_CCP_Order = @order " +
                                    "WHERE SLO_POS_Id = @positionId AND SLO_Id = @slotId";

                    GetDataLayer.ExecuteRawQuery(sqlQuery, dataParameters.ToArray());

                    slotCount++;
                }
            }

            public List<Slots> GetListAllSlotsForPosition(int positionId)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("positionId", positionId));

                string whereClause = "WHERE SLO_POS_Id = @positionId ORDER BY SLO_CCP_Order ASC";

                var list = GetDataLayer.GetObjectList<SlotsDTO>(null, null, whereClause, null, dataParameters.ToArray());

                return (List<Slots>)list.Wrap();
            }

            public void DuplicateSlotsForPosition(int oldPositionId, int newPositionId)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("oldPositionId", oldPositionId));
                dataParameters.Add(new DataParameter("newPositionId", newPositionId));

                // Copies each slot of the old position as a new row under the new position,
                // keeping the rota, pay rate, active dates, order and pattern. SLO_Id is not in
                // the column list, so the copies get ids assigned by the table. Calling this twice
                // creates two sets of copies.
                string sqlQuery = "INSERT INTO [Slots] (SLO_POS_Id, SLO_ROT_Code, SLO_PRA_Id, SLO_Active_Date_Start, SLO_Active_Date_Finish, SLO_CCP_Order, SLO_CCP_Id) " +
                                  "SELECT @newPositionId, SLO_ROT_Code, SLO_PRA_Id, SLO_Active_Date_Start, SLO_Active_Date_Finish, SLO_CCP_Order, SLO_CCP_Id FROM [Slots] " +
                                  "WHERE SLO_POS_Id = @oldPositionId";

                GetDataLayer.ExecuteRawQuery(sqlQuery, dataParameters.ToArray());
            }

            public void DeleteSlotsForPosition(int positionId)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("positionId", positionId));

                // Removes every slot of the position; a position with no slots is left unchanged.
                string sqlQuery = "DELETE FROM [Slots] WHERE SLO_POS_Id = @positionId";

                GetDataLayer.ExecuteRawQuery(sqlQuery, dataParameters.ToArray());
            }

            public short GetNextOrderNumberForPosition(int positionId)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("positionId", positionId));

                // Descending order puts the highest order number first, and the object read is
                // taken as that slot.
                string whereClause = "WHERE SLO_POS_Id = @positionId ORDER BY SLO_CCP_Order DESC";

                var slot = GetDataLayer.GetObject<SlotsDTO>(null, null, null, whereClause, null, dataParameters.ToArray());

                // With no slot the next order is 1. Otherwise it is the highest order plus one,
                // cast to short: orders 1, 2 and 5 give 6.
                if (slot == null)
                    return 1;
                else
                    return (short)(slot.SLO_CCP_Order + 1);
            }

            #endregion
        }
    }
}
