/*
 * Declares DataListMessage reads for a paged message list: filtered and sorted pages, a record
 * count over the same filter, a message body lookup, and the newest messages.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business.SelfService;

namespace iTimeBusinessLayer.Repository
{
    public interface IDataListMessageRepository
    {
        /// <summary>
        /// Takes a where clause built by the caller; orderBys defaults to null, usePager defaults
        /// to false, and the trailing params array accepts zero or more DataParameter values.
        /// </summary>
        List<DataListMessage> GetListForDisplay(string whereClause, string orderBys = null, bool usePager = false, params welrobex.Common.Data.DataParameter[] parameters);
        DataListMessage GetMessageBody(int id, int empClockNo);
        List<DataListMessage> GetMessagesForDataList(int employeeClockNumber, string searchValue, List<string> list, List<KeyValuePair<string, string>> orderBys, int firstRecord, int pageSize);
        List<DataListMessage> GetNewMessages(int employeeClockNumber, int limit);
        int GetRecordCount(int employeeClockNumber, string searchValue, List<string> list);
    }
}
