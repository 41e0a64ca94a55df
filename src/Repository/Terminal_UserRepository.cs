using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The logons that terminals use, each tied to one terminal code.
    /// </summary>
    public sealed class Terminal_UserRepository : ITerminal_UserRepository
    {
        private static volatile ITerminal_UserRepository instance;
        private static object syncRoot = new Object();

        private Terminal_UserRepository() { }

        public static ITerminal_UserRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Terminal_UserRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// True when a terminal user has this name and password (held as plain text); ter_code is
        /// then that user's terminal code, else null.
        /// </summary>
        public bool ValidateLogon(string userName, string password, out string ter_code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("userName", userName));
            dataParameters.Add(new DataParameter("password", password));

            Terminals_UserDTO user = GetDataLayer.GetObject<Terminals_UserDTO>(null, null, null, "WHERE TEU_Username = @userName AND TEU_Password = @password ORDER BY TEU_Id", null, dataParameters.ToArray());

            ter_code = user == null ? null : user.TEU_TER_Code;
            return user != null;
        }
    }
}
