using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Data.SelfService;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for the self-service messages shown in an employee's message list,
    /// each with its author's name; the setter lets callers replace the instance.
    /// </summary>
    public sealed class DataListMessageRepository : IDataListMessageRepository
    {
        private static volatile IDataListMessageRepository instance;
        private static object syncRoot = new object();

        private DataListMessageRepository() { }

        public static IDataListMessageRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DataListMessageRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The messages with Author: the full name of the author user, else the author employee's
        /// name, else the author user name. Clauses apply to this as the table Messages.
        /// </summary>
        private const string Messages = "(SELECT SS_Message.*, ISNULL(USR_Full_Name, ISNULL(EMP_Forename + ' ' + EMP_Surname, SSM_Author_UserName)) AS Author " +
            "FROM SS_Message LEFT JOIN Users ON USR_Name = SSM_Author_UserName " +
            "LEFT JOIN Employees ON EMP_ClockNumber = SSM_Author_ClockNumber) AS Messages ";

        /// <summary>
        /// whereClause is a whole WHERE clause (or empty) and orderBys the ORDER BY list without
        /// the keywords, newest first when null. With usePager only the page of rows after the
        /// first @firstRecord rows, @pageSize long, comes back: the parameters must hold both.
        /// </summary>
        public List<DataListMessage> GetListForDisplay(string whereClause, string orderBys = null, bool usePager = false, params DataParameter[] parameters)
        {
            string order = string.IsNullOrWhiteSpace(orderBys) ? "SSM_Created DESC" : orderBys;
            string query = usePager
                ? "SELECT * FROM (SELECT Messages.*, ROW_NUMBER() OVER (ORDER BY " + order + ") AS RowNumber FROM " + Messages + whereClause + ") AS Paged " +
                  "WHERE RowNumber > @firstRecord AND RowNumber <= @firstRecord + @pageSize ORDER BY RowNumber"
                : "SELECT * FROM " + Messages + whereClause + " ORDER BY " + order;

            return DataLayer.GetDataLayer.GetObjectListFromSQL<DataListMessageDTO>(null, query, null, parameters).Wrap<DataListMessage>();
        }

        /// <summary>
        /// The employee's own message of that id, unless archived; null otherwise.
        /// </summary>
        public DataListMessage GetMessageBody(int id, int empClockNo)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("clockNumber", empClockNo));
            parameters.Add(new DataParameter("no", 'N'));

            return GetListForDisplay("WHERE SSM_Id = @id AND " + Recipient, null, false, parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// One page of the employee's messages that are not archived, searched and sorted as
        /// GetRecordCount and the orderBys say (each a column and "ASC" or "DESC"); newest first
        /// when no order is given. firstRecord counts the rows skipped.
        /// </summary>
        public List<DataListMessage> GetMessagesForDataList(int employeeClockNumber, string searchValue, List<string> list, List<KeyValuePair<string, string>> orderBys, int firstRecord, int pageSize)
        {
            List<DataParameter> parameters = FilterParameters(employeeClockNumber, searchValue);
            parameters.Add(new DataParameter("firstRecord", firstRecord));
            parameters.Add(new DataParameter("pageSize", pageSize));

            string order = orderBys == null || orderBys.Count == 0 ? null : string.Join(", ", orderBys.Select(o => o.Key + " " + o.Value));
            return GetListForDisplay(Filter(searchValue, list), order, true, parameters.ToArray());
        }

        /// <summary>
        /// The employee's unread messages that are not archived, newest first, at most limit.
        /// </summary>
        public List<DataListMessage> GetNewMessages(int employeeClockNumber, int limit)
        {
            List<DataParameter> parameters = FilterParameters(employeeClockNumber, null);
            parameters.Add(new DataParameter("firstRecord", 0));
            parameters.Add(new DataParameter("pageSize", limit));

            return GetListForDisplay("WHERE SSM_Read = @no AND " + Recipient, null, true, parameters.ToArray());
        }

        /// <summary>
        /// How many of the employee's messages are not archived and, when searchValue is given,
        /// hold it in one of the columns that list names.
        /// </summary>
        public int GetRecordCount(int employeeClockNumber, string searchValue, List<string> list)
        {
            string query = "SELECT COUNT(*) FROM " + Messages + Filter(searchValue, list);
            return DataLayer.GetDataLayer.GetUsingRawQuery<int>(query, FilterParameters(employeeClockNumber, searchValue).ToArray()).FirstOrDefault();
        }

        private const string Recipient = "SSM_Recipient_ClockNumber = @clockNumber AND SSM_Archived = @no";

        /// <summary>
        /// The recipient clause, and with a search value and columns to search: any of the
        /// columns containing it.
        /// </summary>
        private static string Filter(string searchValue, List<string> list)
        {
            string where = "WHERE " + Recipient;
            if (!string.IsNullOrEmpty(searchValue) && list != null && list.Count > 0)
                where += " AND (" + string.Join(" OR ", list.Select(column => column + " LIKE @search")) + ")";
            return where;
        }

        private static List<DataParameter> FilterParameters(int employeeClockNumber, string searchValue)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("clockNumber", employeeClockNumber));
            parameters.Add(new DataParameter("no", 'N'));
            parameters.Add(new DataParameter("search", "%" + searchValue + "%"));
            return parameters;
        }
    }
}
