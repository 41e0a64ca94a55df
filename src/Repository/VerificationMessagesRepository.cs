/*
 * Reads and changes employees' verification messages through one lazily created shared instance.
 * Plain SQL against the [Verification Messages] table deletes a message, lists messages by clock
 * number and sets the first-listened time. Stored procedures store a verification message, report
 * through an in-out parameter whether messages exist, and store a voice message for a list of
 * users. Each method builds its parameters and hands them to DataLayer.GetDataLayer, so no state
 * is kept between calls apart from the instance.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using msdn = welrobex.Common;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for Verification Messages
    /// </summary>
    public sealed class VerificationMessagesRepository : IVerificationMessagesRepository
    {
        private static volatile IVerificationMessagesRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private VerificationMessagesRepository() { }
        public static IVerificationMessagesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check inside the lock is needed because another thread may
                        // have created the instance while this one waited for syncRoot.
                        if (instance == null)
                            instance = new VerificationMessagesRepository();
                    }
                }

                return instance;
            }
            // Lets callers replace the shared instance with any implementation. After null is
            // assigned, the next get creates a fresh repository.
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Deletes a Verification Message
        /// </summary>
        /// <param name="iverificationMessageID">The VerificationMessageID of the message to delete</param>
        public void DeleteVerificationMessage(int iverificationMessageID)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("@iverificationMessageID", iverificationMessageID));

            // SQL treats a DELETE that matches no row as success, so an unknown id removes
            // nothing.
            string sql = "DELETE FROM [Verification Messages] WHERE VerificationMessageID = @iverificationMessageID";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());                        
        }

        /// <summary>
        /// Gets all Verification Messages for a given ClockNumber
        /// </summary>        
        /// <param name="iClockNumber">The ClockNumber of the employee</param>
        public List<VerificationMessages> GetVerificationMessages(int iClockNumber)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNo", iClockNumber));

            string sql = "SELECT * FROM [Verification Messages] " +
                                 "WHERE EMP_ClockNumber = @clockNo ";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<VerificationMessagesDTO>(null, sql, null, parameters.ToArray()).Wrap<VerificationMessages>();                        
        }

        public void PutVerificationMessage(int iClockNumber, int SupervisorID, string sFilename, int iVerificationPromptID)
        {
            var parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("Sender_Emp_ClockNumber", iClockNumber));
            parameters.Add(new DataParameter("Emp_Sup_Id", SupervisorID));
            parameters.Add(new DataParameter("Filename", sFilename));
            parameters.Add(new DataParameter("VerificationPromptID", iVerificationPromptID));

            DataLayer.GetDataLayer.ExecuteStoredProcedure("SP_TCUStoreVerificationMessage", parameters.ToArray());
        }

        public void SetFirstListenedDate(int VerificationMessageID, DateTime sFirstListenedDate)
        {
            var parameters = new List<DataParameter>()
            {
                new DataParameter("VerificationMessageID", VerificationMessageID),
                new DataParameter("sFirstListenedDate", sFirstListenedDate)
            };

            // The update has no condition on the current value, so each call overwrites any
            // earlier FirstListened time.
            string sql = "UPDATE [Verification Messages] " +
                           "SET FirstListened = @sFirstListenedDate " +
                           "WHERE VerificationMessageID = @VerificationMessageID";

            DataLayer.GetDataLayer.ExecuteRawQuery(sql, parameters.ToArray());
        }

        public int DoVerificationMessagesExist(int iClockNumber)
        {
            // The output parameter starts at 0 and is marked InputOutput so the procedure can
            // write its answer back into the returned parameter set.
            var parameters = DataLayer.GetDataLayer.ExecuteStoredProcedure("SP_TCUDoVerificationMessagesExist", new DataParameter("@Emp_ClockNumber", iClockNumber),
                                                                                                          new DataParameter("@VerificationMessagesExist", 0, DataParameter.ParamDirection.InputOutput));
            var verMsgExist = parameters.FirstOrDefault(p => p.Name == "@VerificationMessagesExist");
            
            // A missing output parameter is reported as 0, the same result as when no messages
            // exist.
            if (verMsgExist == null)
                return 0;

            // This unboxing cast requires the returned value to be a boxed int; DBNull or a long
            // would throw InvalidCastException.
            return (int)verMsgExist.Value;
        }

        public void LeaveMessageFor(string sUserList, string sFilename, int iSender_Emp_ClockNumber)
        {
            var parameters = new List<DataParameter>();

            // The whole recipient list is sent as one string parameter, and
            // SP_TCUStoreVoiceMessage decides how to interpret it.
            parameters.Add(new DataParameter ("UserList", sUserList));
            parameters.Add(new DataParameter ("Filename", sFilename));
            parameters.Add(new DataParameter ("Sender_Emp_ClockNumber", iSender_Emp_ClockNumber));

            DataLayer.GetDataLayer.ExecuteStoredProcedure("SP_TCUStoreVoiceMessage", parameters.ToArray());
        }


    }
}
