/*
 * Loads the rows of a shift-swap accept/decline grid for a comma-separated list of request ids.
 * The ids are parsed into numbered SQL parameters. The query returns each matching request, and
 * any request linked to one of them, along with its shift's working-day name and the names of the
 * requesting, cover and swap-partner employees. Access goes through the same replaceable, lazily
 * created instance used by the other repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Shift Swap Accept Decline Grid Repository
    /// </summary>
    public sealed class ShiftSwapAcceptDeclineGridRepository : IShiftSwapAcceptDeclineGridRepository
    {
        #region Singleton initialization
        private static volatile IShiftSwapAcceptDeclineGridRepository instance;
        private static object syncRoot = new Object();

        private ShiftSwapAcceptDeclineGridRepository() { }

        public static IShiftSwapAcceptDeclineGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new ShiftSwapAcceptDeclineGridRepository();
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
        #endregion

        public List<iTimeBusinessLayer.Business.ShiftSwapAcceptDeclineGrid> GetListForIds(string idList)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            List<string> names = new List<string>();
            // Null input is treated as empty. Parts that do not parse as integers, including
            // blanks, are skipped, so "4, x,,7" yields @id0 = 4 and @id1 = 7.
            foreach (string part in (idList ?? string.Empty).Split(','))
            {
                int value;
                if (int.TryParse(part.Trim(), out value))
                {
                    // Names come from the count of accepted ids, so they stay consecutive when
                    // parts are skipped. Only these placeholders enter the SQL text, never the raw
                    // input.
                    string name = "id" + names.Count;
                    names.Add("@" + name);
                    parameters.Add(new DataParameter(name, value));
                }
            }
            // With no valid ids, IN (NULL) matches no row, so the result is an empty list rather
            // than a syntax error from an empty IN ().
            string inList = names.Count > 0 ? string.Join(", ", names) : "NULL";
            // REQ_TYPE is 'Swap Request' when the request links to another request and 'Cover
            // Request' otherwise. The left joins keep requests with no cover employee or swap
            // partner and leave those name columns NULL. The inner joins drop requests that lack a
            // shift row, a working day or a requesting employee, and a request with several shift
            // rows appears once per shift.
            string query = @"SELECT sr.SWR_ID, 
                                   sr.SWR_Shift_Date, 
                                   CASE WHEN sr.SWR_Request_Swap_Link > 0 THEN 'Swap Request' ELSE 'Cover Request' END AS REQ_TYPE,
                                   sr.SWR_Clock_No, 
                                   em1.EMP_Forename AS REQ_FORENAME, 
                                   em1.EMP_Surname AS REQ_SURNAME, 
                                   wd.WKD_Name, 
                                   sr.SWR_Request_Cover_Clock_No, 
                                   em2.EMP_Forename AS TAR_FORENAME, 
                                   em2.EMP_Surname AS TAR_SURNAME, 
                                   sr2.SWR_Clock_No AS SWP_CLOCKNO, 
                                   em3.EMP_Forename AS SWP_FORENAME, 
                                   em3.EMP_Surname AS SWP_SURNAME
                              FROM Shift_Swap_Requests      sr
                        INNER JOIN Shift_Swap_Request_Shift ss  ON ss.SWS_SWR_Id       = sr.SWR_ID
                        INNER JOIN [Working Days]           wd  ON wd.WKD_Code         = ss.SWS_Key_WKD_Code
                        INNER JOIN Employees                em1 ON em1.EMP_ClockNumber = sr.SWR_Clock_No
                         LEFT JOIN Employees                em2 ON em2.EMP_ClockNumber = sr.SWR_Request_Cover_Clock_No
                         LEFT JOIN Shift_Swap_Requests      sr2 ON sr2.SWR_ID          = sr.SWR_Request_Swap_Link
                         LEFT JOIN Employees                em3 ON em3.EMP_ClockNumber = sr2.SWR_Clock_No
                             WHERE sr.SWR_ID IN (" + inList + ") OR sr.SWR_Request_Swap_Link IN (" + inList + ") ORDER BY sr.SWR_Shift_Date ASC, sr.SWR_Clock_No ASC, wd.WKD_Name ASC";
            return DataLayer.GetDataLayer.GetObjectListFromSQL<iTimeBusinessLayer.Data.ShiftSwapAcceptDeclineGridDTO>((ConnectionShuttle)null, query, null, parameters.ToArray()).Wrap();
        }
    }
}
