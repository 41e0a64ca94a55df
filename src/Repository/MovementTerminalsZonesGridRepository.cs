using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class MovementTerminalsZonesGridRepository : IMovementTerminalsZonesGridRepository
    {
        /// <summary>
        /// Lazily created, settable singleton like the other repositories.
        /// </summary>
        private static volatile IMovementTerminalsZonesGridRepository instance;
        private static object syncRoot = new Object();

        private MovementTerminalsZonesGridRepository() { }

        public static IMovementTerminalsZonesGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new MovementTerminalsZonesGridRepository();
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
        ///Gets a <see cref="System.Collections.Generic.List`1">list</see> of all the movements for a single midnight to midnight period return all terminals and zones used in the row
        /// </summary>
        /// <param name="clockNo">The clock no.</param>
        /// <param name="movementDate">From date.</param>
        /// <returns></returns>
        public List<MovementTerminalsZonesGrid> GetListForClockNumberAndMovementDate(int clockNo, DateTime movementDate)
        {

            //Read the movements
            // Define the joins
            List<JoinParameters> joinParameters = new List<JoinParameters>();

            //Add Terminals to the join parameters.
            joinParameters.Add(
                new JoinParameters("Movement", 
                    "MOV_TER_Code", 
                    "Terminals", 
                    "TER_Code",
                    JoinParameters.JoinType.InnerJoin));

            //Add Zones to the join parameters.
            joinParameters.Add(
                new JoinParameters("Movement",
                    "MOV_ZON_Code",
                    "Zones",
                    "ZON_Code",
                    JoinParameters.JoinType.InnerJoin));

            // Define the parameters
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", clockNo));
            // MOV_Date is stored with no time part, so a movementDate holding a time of day
            // matches nothing.
            parameters.Add(new DataParameter("movementDate", movementDate));

            // Define the lWhereClause
            String WhereClause = "WHERE MOV_Clock_No = @clockNo AND MOV_Date = @movementDate ORDER BY MOV_Time DESC";

            // Function to return List<MovementTerminalsZonesGrid> by encapsulating MovementTerminalsZonesGridDTO
            Func<List<MovementTerminalsZonesGridDTO>, List<MovementTerminalsZonesGrid>> wrap =
                obj => obj.Wrap(MovementTerminalsZonesGridDTO => new MovementTerminalsZonesGrid(MovementTerminalsZonesGridDTO));

            // Rows come newest first because of the ORDER BY MOV_Time DESC in the where clause.
            return wrap(DataLayer.GetDataLayer.GetObjectListJoin<MovementTerminalsZonesGridDTO>(null, null, WhereClause, joinParameters, null, parameters.ToArray()));
        }
    }
}
