/*
 * Builds the grid rows for one slot position: each slot of the position with its pay rate and
 * check call pattern, in slot order. A single joined query goes through GetDataLayer, and Wrap
 * turns the DTO rows into grid objects. The shared instance is created under a lock the first time
 * Instance is read, and the setter can replace it with any implementation of the interface.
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
        public sealed class SlotsPayRatesCheckCallPatternGridRepository : ISlotsPayRatesCheckCallPatternGridRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile ISlotsPayRatesCheckCallPatternGridRepository instance;
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// Private by default, so the Instance getter is the only place that creates an object.
            /// </summary>
            SlotsPayRatesCheckCallPatternGridRepository()
            {

            }
            #endregion

            #region METHODS

            public static ISlotsPayRatesCheckCallPatternGridRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new SlotsPayRatesCheckCallPatternGridRepository();
                        }
                    }
                    return instance;
                }
                set
                {
                    instance = value;
                }
            }

            public List<SlotsPayRatesCheckCallPatternGrid> GetListForSlotPosition(int positionId)
            {
                List<JoinParameters> joinList = new List<JoinParameters>();
                // Left joins keep a slot in the grid even when it has no matching Pay_Rates or
                // Check_Call_Pattern row. In that case SQL returns nulls for the missing side's
                // columns.
                joinList.Add(new JoinParameters(
                        "Slots",
                        "SLO_PRA_Id",
                        "Pay_Rates",
                        "PRA_Id",
                        JoinParameters.JoinType.LeftJoin));
                joinList.Add(new JoinParameters(
                        "Slots",
                        "SLO_CCP_Id",
                        "Check_Call_Pattern",
                        "CCP_Id",
                        JoinParameters.JoinType.LeftJoin));

                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("positionId", positionId));


                // Rows follow SLO_CCP_Order, the value that
                // SlotsRepository.ReorderSlotsListForPosition writes, so a reorder changes the
                // grid order. The ORDER BY travels in the where string.
                string whereClause = "WHERE SLO_POS_Id = @positionId ORDER BY SLO_CCP_Order ASC";
                var list = GetDataLayer.GetObjectListJoin<SlotsPayRatesCheckCallPatternGridDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

                return (List<SlotsPayRatesCheckCallPatternGrid>)list.Wrap();
            }

            #endregion
        }
    }
}
