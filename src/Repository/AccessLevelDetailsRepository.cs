/*
 * Reads and rewrites the detail rows that link an access level code to terminals or zones, each
 * with a schedule and a training flag. A batch save replaces rows rather than editing them.
 * DeleteAllForCodeAndType first clears the old rows of the chosen kind, then one multi-statement
 * INSERT adds the new ones. All of this runs as raw SQL with numbered parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AccessLevelDetailsRepository : IAccessLevelDetailsRepository
    {
        private AccessLevelDetailsRepository() { }

        private static object syncRoot = new Object();
        private static volatile IAccessLevelDetailsRepository instance;

        public static IAccessLevelDetailsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AccessLevelDetailsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Returns true when the code has at least one detail with ALD_Training set.
        /// </summary>
        public bool CheckAccessLevelDetailsForAccessLevelWithTrainingExists(string code)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("code", code));

            string sqlstatement = "WHERE ALD_ACS_Code = @code AND ALD_Training = 1";

            if (DataLayer.GetDataLayer.GetCount<AccessLevelDetailsDTO>(null, sqlstatement, null, parList.ToArray()) != 0)
            {
                return true;
            }
            return false;

        }

        public List<Business.AccessLevelDetails> GetListAccessLevelDetailsByAccessLevel(string code)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("code", code));

            string sqlstatement = "WHERE ALD_ACS_Code = @code ORDER BY ALD_Code ASC";
            return DataLayer.GetDataLayer.GetObjectList<AccessLevelDetailsDTO>(null, null, sqlstatement, null, parList.ToArray()).Wrap();
        }

        /// <summary>
        /// Each tuple holds a terminal or zone code, a schedule code and a training flag. Type 'T'
        /// fills the terminal column and 'Z' the zone column. Any other type leaves both columns
        /// null, and the earlier delete removes every detail of the code.
        /// </summary>
        public void AccessLevelDetailsBatchAddEditDelete(string code, char type, List<Tuple<string, string, bool>> list)
        {
            DeleteAllForCodeAndType(code, type);

            if (list.Count > 0)
            {
                var parList = new List<DataParameter>();
                parList.Add(new DataParameter("code", code));

                string sqlstatement = "";
                int i = 0;

                foreach (var tuple in list)
                {
                    i++;
                    // Numbering starts at 1. Two tuples give nine parameters (the code plus four
                    // per tuple) and two INSERT statements joined by semicolons, run in one call.
                    parList.Add(new DataParameter("terminal" + i, type == 'T' ? tuple.Item1 : null));
                    parList.Add(new DataParameter("zone" + i, type == 'Z' ? tuple.Item1 : null));
                    parList.Add(new DataParameter("schedule" + i, tuple.Item2));
                    parList.Add(new DataParameter("training" + i, tuple.Item3));

                    // ALD_Id is written as 0 on every inserted row.
                    sqlstatement += "INSERT INTO [Access Level Details] (ALD_ACS_Code, ALD_TER_Code, ALD_SCH_Code, ALD_Id, ALD_Training, ALD_ZON_Code) VALUES (@code, @terminal" + i + ", @schedule" + i + ", 0, @training" + i + ", @zone" + i + ");";
                }

                if (sqlstatement != "")
                {
                    DataLayer.GetDataLayer.ExecuteRawQuery(sqlstatement, parList.ToArray());
                }
            }
        }

        public void DeleteAllForCodeAndType(string code, char type)
        {
            var parList = new List<DataParameter>();
            parList.Add(new DataParameter("code", code));
            // The trailing space keeps the appended AND clause apart from @code.
            string sqlstatement = "DELETE FROM [Access Level Details] WHERE ALD_ACS_Code = @code ";

            // 'T' limits the delete to terminal rows and 'Z' to zone rows, so replacing one kind
            // leaves the other kind in place.
            if (type == 'T')
                sqlstatement += "AND ALD_TER_Code IS NOT NULL";

            if (type == 'Z')
                sqlstatement += "AND ALD_ZON_Code IS NOT NULL";

            DataLayer.GetDataLayer.ExecuteRawQuery(sqlstatement, parList.ToArray());
        }
    }
}
