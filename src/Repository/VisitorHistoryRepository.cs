/*
 * Copies one visitor's or contractor's current details into the Visitor History table with a
 * single INSERT ... SELECT run through the DataLayer. The type code picks both the source table
 * and the column prefix used to build the selected column names.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class VisitorHistoryRepository : IVisitorHistoryRepository
    {
        #region Singleton

        private static object syncRoot = new object();
        private static volatile IVisitorHistoryRepository instance;

        VisitorHistoryRepository()
        {
        }

        public static IVisitorHistoryRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new VisitorHistoryRepository();

                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion
        /// <summary>
        /// A type of "V" reads Visitors with VIS_ columns; any other value, null included, reads
        /// Contractors with CON_ columns. CVH_Type receives the prefix's first letter, V or C. The
        /// custom columns follow the pattern prefix_letterCustomN, as in VIS_VCustom1 or
        /// CON_CCustom6, and the source Notes column maps to CVH_Note.
        /// </summary>
        public void AddFromVisitorContractor(int key, string type)
        {


            List<DataParameter> paramList = new List<DataParameter>();
            paramList.Add(new DataParameter("key", key, DataParameter.ParamDirection.Input));
            string Tablename = type == "V" ? "Visitors" : "Contractors";
            string Preftype = type == "V" ? "VIS" : "CON";

            // Only the fixed table and prefix text is concatenated into the statement, and the key
            // goes in as @key. Each source row with that clock number inserts one history row, so
            // no matching row inserts nothing.
            string Query = "INSERT INTO [Visitor History] " +
                                        "(CVH_Clock_No, CVH_Badge_Id, CVH_Forename, CVH_Surname, CVH_Gender, CVH_Company, CVH_Telephone, CVH_Visiting, CVH_Note, CVH_ACL_Code, CVH_Date_Leaving, CVH_Type, CVH_Custom1, CVH_Custom2, CVH_Custom3, CVH_Custom4, CVH_Custom5, CVH_Custom6) " +
                            "SELECT " +
                                        "" + Preftype + "_ClockNumber, " + Preftype + "_Badge_Id, " + Preftype + "_Forename, " + Preftype + "_Surname, " + Preftype + "_Gender, " + Preftype + "_Company, " + Preftype + "_Telephone, " + Preftype + "_Visiting, " + Preftype + "_Notes, " + Preftype + "_ACL_Code, " + Preftype + "_Date_Leaving, '" + Preftype.Substring(0, 1) + "', " +
                                        "" + Preftype + "_" + Preftype.Substring(0, 1) + "Custom1, " + Preftype + "_" + Preftype.Substring(0, 1) + "Custom2, " + Preftype + "_" + Preftype.Substring(0, 1) + "Custom3, " + Preftype + "_" + Preftype.Substring(0, 1) + "Custom4, " + Preftype + "_" + Preftype.Substring(0, 1) + "Custom5, " + Preftype + "_" + Preftype.Substring(0, 1) + "Custom6 " +
                                  "FROM " + Tablename + " " +
                                  "WHERE " + Preftype + "_ClockNumber = @key";
            DataLayer
                 .GetDataLayer
                 .ExecuteRawQuery(Query, paramList.ToArray());
           

        }
    }
}
