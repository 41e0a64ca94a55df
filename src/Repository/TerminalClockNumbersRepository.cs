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
    /// Repository layer for Terminal ClockNumbers entries
    /// </summary>
    public sealed class TerminalClockNumbersRepository : ITerminalClockNumbersRepository
    {
        /// <summary>
        /// Holds the shared instance; sealed with a private constructor so only this getter creates
        /// it.
        /// </summary>
        private static volatile ITerminalClockNumbersRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private TerminalClockNumbersRepository() { }
        public static ITerminalClockNumbersRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock so one instance is created.
                        if (instance == null)
                            instance = new TerminalClockNumbersRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Gets the most recently updated Terminal ClockNumbers entry for the passed terminal
        /// </summary>
        /// <param name="terminalCode">The Terminal Code in question.</param>
        /// <returns>A TerminalClockNumbers object or null as appropriate.</returns>
        public TerminalClockNumbers GetLastUpdate(string terminalCode)
        {
            var param = new List<DataParameter>();
            param.Add(new DataParameter("code", terminalCode));

            // Newest first, so taking the top one row gives the latest update for the terminal.
            var whereClause = ("WHERE TCN_TER_Code = @code ORDER BY TCN_LastUpdate DESC");
            
            // FirstOrDefault yields null when the terminal has no rows, giving the null result
            // described above.
            return DataLayer.GetDataLayer.GetTop<Terminal_ClockNumbersDTO>(1, "", whereClause, null, param.ToArray()).FirstOrDefault().Wrap();

        }
    }
}
