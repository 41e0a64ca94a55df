/*
 * Reads and deletes rows of the Link_EMP2EMP table through one shared instance. Each method builds
 * a WHERE fragment and passes it, with named parameters, to the generic data layer. Lookups and
 * deletes key on either LEMP_EMP_ID or LEMP_EMP_ClockNumber, and two parameterless cleanups remove
 * rows by set conditions. Fetched DTOs become business objects through Wrap.
 */
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class Link_EMP2EMPRepository
    {
        private Link_EMP2EMPRepository()
        {
        }

        /// <summary>
        /// Marked volatile so a thread reading it outside the lock sees a fully built instance.
        /// </summary>
        private static volatile Link_EMP2EMPRepository instance;
        private static object syncRoot = new object();

        public static Link_EMP2EMPRepository Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both passed the outer check from each constructing one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_EMP2EMPRepository();
                    }
                }

                return instance;
            }
        }

        public Business.Link_EMP2EMP GetByCode(int code)
        {
            var parameters = new System.Collections.Generic.List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            // The value goes in as the @code parameter instead of being concatenated into the SQL
            // text.
            string sql = "WHERE LEMP_EMP_ID = @code";

            return DataLayer.GetDataLayer.GetObject<Data.Link_EMP2EMPDTO>(customSQLString: sql, parameters: parameters.ToArray()).Wrap();
        }
        public void DeleteByCode(int code)
        {
            var parameters = new System.Collections.Generic.List<DataParameter>();
            parameters.Add(new DataParameter("code", code));

            string sql = "WHERE LEMP_EMP_ID = @code";

            DataLayer.GetDataLayer.DeleteObject<Data.Link_EMP2EMPDTO>(customSQLString: sql, parameters: parameters.ToArray());
        }

        public Business.Link_EMP2EMP GetEmployee2Employee(int clockno)
        {
            var parameters = new System.Collections.Generic.List<DataParameter>();
            parameters.Add(new DataParameter("clockno", clockno));

            string sql = " WHERE LEMP_EMP_ClockNumber = @clockno";

            return DataLayer.GetDataLayer.GetObject<Data.Link_EMP2EMPDTO>(customSQLString: sql, parameters: parameters.ToArray()).Wrap();
        }

        public void DeleteIfEmployeeNotExist()
        {
            // Removes link rows whose clock number no longer appears among the clock numbers in
            // Employees.
            string sql = "WHERE LEMP_EMP_ClockNumber NOT IN (SELECT EMP_ClockNumber FROM Employees)";

            DataLayer.GetDataLayer.DeleteObject<Data.Link_EMP2EMPDTO>(customSQLString: sql);
        }

        public void DeleteIfEmployeeOnlyLinkedToSelf()
        {
            // Deletes rows whose LEMP_EMP_ID occurs exactly once in the table; with ids 5, 5 and
            // 7, only the row with 7 is removed.
            string sql = "WHERE LEMP_EMP_ID IN (SELECT LEMP_EMP_ID FROM Link_EMP2EMP GROUP BY LEMP_EMP_ID HAVING COUNT(LEMP_EMP_ID) = 1)";

            DataLayer.GetDataLayer.DeleteObject<Data.Link_EMP2EMPDTO>(customSQLString: sql);
        }

        public void UnLinkEmployee(int clockno)
        {
            var parameters = new System.Collections.Generic.List<DataParameter>();
            parameters.Add(new DataParameter("clockno", clockno));

            // Uses the same filter as GetEmployee2Employee, so it removes the rows that lookup
            // would read.
            string sql = "WHERE LEMP_EMP_ClockNumber =  @clockno";

            DataLayer.GetDataLayer.DeleteObject<Data.Link_EMP2EMPDTO>(customSQLString: sql, parameters: parameters.ToArray());
        }
    }
}
