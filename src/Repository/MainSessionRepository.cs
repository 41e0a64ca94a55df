using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// A Singleton MainSessionRepository class to provide the abstract data access for a MainSession.
    /// The functionallity in this class, will allow you to get the list of MainSessions, or find a specific MainSession based on the methods provided.
    /// Methods that allow the saving back of new or changed data is provided. Stored Procedures are used if present, else standard T-SQL statements are then used.
    /// </summary>
    public sealed class MainSessionRepository : IMainSessionRepository
    {
        #region Singleton Implementation and Class Constructor(s)

        /// <summary>
        /// Instance for the repository Singleton class.
        /// </summary>
        private static volatile IMainSessionRepository instance;

        /// <summary>
        /// Thread locking object for the thread save singleton object.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Default private constructor.
        /// </summary>
        private MainSessionRepository() { }


        /// <summary>
        /// Accessing the singleton.
        /// </summary>
        public static IMainSessionRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new MainSessionRepository();
                    }
                }

                return instance;
            }

            set => instance = value;
        }
        #endregion


        #region Private Methods

        private MainSession LoadByToken(string token)
        {
            // Blank or whitespace tokens return null without touching the database.
            if (string.IsNullOrWhiteSpace(token))
            {
                return null;
            }

            DataParameter par = new DataParameter("token", token);
            // Only open sessions match, because ended sessions carry an SES_End value, so an ended
            // token loads as no session.
            return (MainSession)DataLayer.GetDataLayer.GetObject<MainSessionDTO>(null, null, null, "WHERE SES_Token = @token AND SES_End IS NULL", null, par).Wrap();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the new session in the database and sets the token.
        /// </summary>
        /// <param name="username"></param>
        public MainSession Start(string username, int product, out string logInResponse)
        {
            // Every failure path leaves a message in logInResponse; success also leaves the
            // default text, so callers must judge success by the return value.
            logInResponse = "Invalid username or password.";

            MainSession session = null;
            if (username != "")
            {
                // The flag is fixed at "Y", so the licence branch below is never taken.
                string flag = "Y";
                if (flag != null && flag.Equals("Y"))
                {
                    session = new MainSession(username, product);
                    session.SaveRecord();

                    // An id below 1 after saving means the insert did not produce a row.
                    if (session.data.SES_Id < 1)
                    {
                        logInResponse = "Unable to login at this time, please try again later.";
                    }
                }
                else
                {
                    logInResponse = "You are not licenced to use this product.";
                }
            }
            else
            {
                logInResponse = "Invalid user name.";
            }

            // Null is returned both when no session was built and when saving gave no id.
            if (session?.data?.SES_Id > 0)
                return session;
            else
                return null;

        }

        public MainSession RequestSession(string token, int timeout)
        {
            if (string.IsNullOrWhiteSpace(token))
            {
                return null;
            }

            var session = LoadByToken(token);

            // HasData is called on whatever LoadByToken returns, including its null result.
            if (session.HasData())
            {
                TimeSpan differenceInTime = System.DateTime.UtcNow.Subtract(session.data.SES_LastCommunication);

                // Idle time is measured in UTC; for example a timeout of 20 with a last contact 25
                // minutes ago ends the session.
                if (differenceInTime.TotalMinutes >= timeout)
                {
                    session.End("Last Communication >= " + timeout + " minutes");
                }
                else
                {
                    // Each accepted request slides the idle window forward and saves the new time.
                    session.data.SES_LastCommunication = DateTime.UtcNow;
                    session.SaveRecord();
                }

                // A session ended by the timeout above is not returned, so the caller gets null.
                if (session.data.SES_End == null)
                {
                    return session;
                }
            }

            return null;
        }


        public List<MainSession> GetList(String criteria, params DataParameter[] parameters)
        {
            // The criteria text is passed as written; values should go in through parameters.
            return (List<MainSession>)DataLayer.GetDataLayer.GetObjectList<MainSessionDTO>(null, null, criteria, null, parameters).Wrap();
        }

        #endregion
    }
}
