/*
 * Reads and changes voice message rows for employees identified by clock number. Two methods call
 * stored procedures and read one output parameter each, returning 0 when that parameter is absent.
 * The rest run parameterised SQL against [Voice Messages] through DataLayer. The single instance
 * is created lazily under a lock and can be replaced through the Instance setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class VoiceMessagesRepository : IVoiceMessagesRepository
    {
        private static volatile IVoiceMessagesRepository instance;
        private static object syncRoot = new Object();

        private VoiceMessagesRepository() { }

        /// <summary>
        /// Double-checked creation: the inner null test stops concurrent first callers from
        /// building two instances.
        /// </summary>
        public static IVoiceMessagesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) instance = new VoiceMessagesRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public int DoVoiceMessagesExist(int iClockNumber)
        {
            // Finds the output parameter by name among those the procedure call returns; the 0
            // passed in is only its initial value.
            DataParameter result = DataLayer.GetDataLayer.ExecuteStoredProcedure("SP_TCUDoVoiceMessagesExist", new DataParameter[] { new DataParameter("@Emp_ClockNumber", iClockNumber, DataParameter.ParamDirection.Input), new DataParameter("@VoiceMessagesExist", 0, DataParameter.ParamDirection.Output) }).FirstOrDefault((p => p.Name == "@VoiceMessagesExist"));
            if (result == null)
            {
                return 0;
            }
            // The cast unboxes Value and throws if the procedure returned anything other than a
            // boxed int, such as DBNull.
            return (int)result.Value;
        }

        public List<VoiceMessages> GetListVoiceMessagesForClockNumber(int clockNo)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("clockNo", clockNo, DataParameter.ParamDirection.Input));
            // Highest MessageID first, so the list runs from the newest id to the oldest.
            string query = "SELECT * FROM [Voice Messages] WHERE EMP_ClockNumber = @clockNo ORDER BY MessageID DESC";
            return (List<VoiceMessages>)DataLayer.GetDataLayer.GetObjectListFromSQL<VoiceMessagesDTO>(null, query, null, dataParams.ToArray()).Wrap();
        }

        /// <summary>
        /// Returns every row that references the filename rather than a flag, so a count above one
        /// shows the file is used by more than one message.
        /// </summary>
        public List<VoiceMessages> IsVoiceMessagesFileShared(string sFilename)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("sFilename", sFilename, DataParameter.ParamDirection.Input));
            string query = "SELECT * FROM [Voice Messages] WHERE filename = @sFilename ";
            return (List<VoiceMessages>)DataLayer.GetDataLayer.GetObjectListFromSQL<VoiceMessagesDTO>(null, query, null, dataParams.ToArray()).Wrap();
        }

        /// <summary>
        /// The date arrives as a string and is passed to the database unchanged, so its format must
        /// be one the FirstListened column accepts.
        /// </summary>
        public void SetFirstListenedDate(int MessageID, string sFirstListenedDate)
        {
            List<DataParameter> dataParams = new List<DataParameter>()
            {
                new DataParameter("MessageID", MessageID, DataParameter.ParamDirection.Input),
                new DataParameter("sFirstListenedDate", sFirstListenedDate, DataParameter.ParamDirection.Input)
            };
            string sql = "UPDATE [Voice Messages] SET FirstListened = @sFirstListenedDate WHERE MessageID = @MessageID";
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, dataParams.ToArray());
        }

        /// <summary>
        /// Deletes only the database row; the file named in it is not touched here.
        /// </summary>
        public void DeleteVoiceMessage(int iMessageID)
        {
            List<DataParameter> dataParams = new List<DataParameter>();
            dataParams.Add(new DataParameter("@iMessageID", iMessageID, DataParameter.ParamDirection.Input));
            string sql = "DELETE FROM [Voice Messages] WHERE MessageID = @iMessageID";
            DataLayer.GetDataLayer.ExecuteRawQuery(sql, dataParams.ToArray());
        }

        public int GetVerificationPromptID(int iClockNumber)
        {
            // Same pattern as DoVoiceMessagesExist: returns 0 when the output parameter is missing
            // from the results.
            DataParameter result = DataLayer.GetDataLayer.ExecuteStoredProcedure("SP_TCUGetVerificationPromptID", new DataParameter[] { new DataParameter("@Emp_ClockNumber", iClockNumber, DataParameter.ParamDirection.Input), new DataParameter("@VerificationPromptID", 0, DataParameter.ParamDirection.Output) }).FirstOrDefault((p => p.Name == "@VerificationPromptID"));
            if (result == null)
            {
                return 0;
            }
            return (int)result.Value;
        }
    }
}
