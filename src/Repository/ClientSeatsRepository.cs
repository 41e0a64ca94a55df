using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for client seat licensing: a client may use the application only when its machine name is listed in Client Seats
    /// </summary>
    public sealed class ClientSeatsRepository : IClientSeatsRepository
    {
        private static volatile IClientSeatsRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private ClientSeatsRepository() { }
        public static IClientSeatsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ClientSeatsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// True when the client machine has a seat; names compare without regard to case.
        /// </summary>
        public bool DoesClientSeatExist()
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("client", GetClientMachineName()));

            string whereClause = "WHERE UPPER(CLS_Client) = UPPER(@client)";

            return GetDataLayer.GetCount<ClientSeatsDTO>(null, whereClause, null, dataParameters.ToArray()) > 0;
        }

        /// <summary>
        /// The host of the current web request when there is one, else this machine's name.
        /// </summary>
        public string GetClientMachineName()
        {
            System.Web.HttpContext context = System.Web.HttpContext.Current;
            if (context != null && !string.IsNullOrEmpty(context.Request.UserHostName))
                return context.Request.UserHostName;

            return Environment.MachineName;
        }
    }
}
