using System;
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class SS_MessageRepository : ISS_MessageRepository
    {
        private static object syncRoot = new Object();
        private static volatile ISS_MessageRepository instance;

        private SS_MessageRepository() { }
        public static ISS_MessageRepository Instance
        {
            get
            {
                if (instance == null) // this null check saves the .NET memory barrier grabbing the syncRoot lock!
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SS_MessageRepository();
                        }
                    } // lock is released **after** the singleton instance has been written back to memory - this ensures the singleton is only ever set by 1 thread
                }
                return instance;
            }
            set { instance = value; } //For unit testing
        }

        /// <summary>
        /// Provides an instance in the absence of an employee number
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SS_Message GetInstance(int id)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("archived", 'N'));

            const string criteria = "WHERE SSM_Id = @id AND SSM_Archived = @archived";

            return DataLayer.GetDataLayer.GetObject<SS_MessageDTO>(null, null, null, criteria, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Provides an instance when remote access is being made explicitly by an employee number, 
        /// Can be overridden should remote access be made for a different employee in future
        /// </summary>
        /// <param name="id"></param>
        /// <param name="empClockNo"></param>
        /// <returns></returns>
        public SS_Message GetInstance(int id, int empClockNo)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("clockNo", empClockNo));
            parameters.Add(new DataParameter("archived", 'N'));

            const string criteria = "WHERE SS_Message.SSM_Id = @id AND SS_Message.SSM_Recipient_ClockNumber = @clockNo AND SS_Message.SSM_Archived = @archived";

            return DataLayer.GetDataLayer.GetObject<SS_MessageDTO>(null, null, null, criteria, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// Gets all SS_Messages with the given criteria
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public List<SS_Message> GetList(string criteria, params DataParameter[] parameters)
        {
            return DataLayer.GetDataLayer.GetObjectList<SS_MessageDTO>(null, null, criteria, null, parameters).Wrap();
        }

        /// <summary>
        /// Updates the SS_Message with the given id and clock number to be archived
        /// </summary>
        /// <returns></returns>
        public int Delete(int id, int clockNumber)
        {
            List<DataParameter> parameters = new List<DataParameter>
            {
                new DataParameter("clockNo", clockNumber),
                new DataParameter("id", id)
            };
            const string criteria = "WHERE SSM_Id = @id AND SSM_Recipient_ClockNumber = @clockNo";

            DataParameter archive = new DataParameter("archive", 'Y');

            // The value parameter "archive" is passed apart from the criteria parameters; its name
            // must not clash with "id" or "clockNo".
            return DataLayer.GetDataLayer.UpdateObjectMember<SS_MessageDTO>(archive, null, null, "SSM_Archived", criteria, parameters.ToArray());
        }

        /// <summary>
        /// Get the count of SS_Messages with the given criteria
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public int GetCount(string criteria, params DataParameter[] parameters)
        {
            // This counts by table name on SS_Message rather than through SS_MessageDTO, so the
            // criteria must use the SS_Message column names.
            return DataLayer.GetDataLayer.GetCount<SS_Message>("SS_Message", criteria, null, parameters.ToArray());
        }

        /// <summary>
        /// Get the count of unread SS_Messages for the given clock number
        /// </summary>
        /// <param name="employeeClockNumber"></param>
        /// <returns></returns>
        public int GetNewMessageCount(int employeeClockNumber)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("clockNumber", employeeClockNumber));
            parameters.Add(new DataParameter("no", 'N'));

            const string criteria = "WHERE SS_Message.SSM_Recipient_ClockNumber = @clockNumber AND SS_Message.SSM_Read = @no AND SS_Message.SSM_Archived = @no";

            return GetCount(criteria, parameters.ToArray());
        }


        /// <summary>
        /// Get a list of unsent emails
        /// </summary>
        /// <returns></returns>
        public List<SS_Message> GetUnsentEmails()
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("yes", 'Y'));
            parameters.Add(new DataParameter("no", 'N'));
            parameters.Add(new DataParameter("maxAttempts", 5));

            const string criteria = "WHERE SS_Message.SSM_Send_Email = @yes AND SS_Message.SSM_Email_Sent = @no AND SS_Message.SSM_Send_Attempt < @maxAttempts";

            return GetList(criteria, parameters.ToArray());
        }

        /// <summary>
        /// The SSM_Created and SSM_Send_Email arguments are not used: the creation time is always
        /// the current local time and the email flag is always 'Y', so every message added here is
        /// queued by GetUnsentEmails.
        /// </summary>
        public void InsertSSMessageEntry(string SSM_Author_UserName, int SSM_Recipient_ClockNumber, string SSM_Subject, string SSM_Body, DateTime SSM_Created, String SSM_Send_Email)
        {
            SS_Message ssm = new SS_Message();
            ssm.data.SSM_Author_UserName = SSM_Author_UserName;
            ssm.data.SSM_Recipient_ClockNumber = SSM_Recipient_ClockNumber;
            ssm.data.SSM_Subject = SSM_Subject;
            ssm.data.SSM_Body = SSM_Body;
            ssm.data.SSM_Created = DateTime.Now;
            ssm.data.SSM_Send_Email = 'Y';
            ssm.data.Save();
        }
    }
}
