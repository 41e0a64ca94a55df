using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The site codes (card sets) that settings terminals use.
    /// </summary>
    public sealed class Terminals_SettingsRepository : ITerminals_SettingsRepository
    {
        private static volatile ITerminals_SettingsRepository instance;
        private static object syncRoot = new Object();

        private Terminals_SettingsRepository() { }

        public static ITerminals_SettingsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Terminals_SettingsRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The first settings row stored; null when there is none.
        /// </summary>
        public Terminals_Settings GetTerminals_Settings()
        {
            return GetDataLayer.GetObject<Terminals_SettingsDTO>(null, null, null, "ORDER BY TSET_ID").Wrap();
        }

        public List<Terminals_Settings> GetListTerminals_Settings()
        {
            var list = GetDataLayer.GetObjectList<Terminals_SettingsDTO>(null, null, "ORDER BY TSET_Site_Code", null);

            return (List<Terminals_Settings>)list.Wrap();
        }

        /// <summary>
        /// True when another row, not the one with this id, already has the site code.
        /// </summary>
        public bool CheckTerminalsSettingsSiteCodeExists(int id, int code)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("id", id));
            searchArgs.Add(new DataParameter("code", code));

            return GetDataLayer.GetCount<Terminals_SettingsDTO>(null, "WHERE TSET_ID <> @id AND TSET_Site_Code = @code", null, searchArgs.ToArray()) > 0;
        }

        /// <summary>
        /// How many badges use the settings row with this id as their card set: the employees'
        /// first, second and raw badges, and the contractors' and visitors' badges and raw badges.
        /// </summary>
        public int CountBadgeUseBySiteCode(int id)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("id", id));

            string sql = "SELECT EMP_ClockNumber FROM Employees WHERE EMP_CardSet = @id UNION ALL SELECT EMP_ClockNumber FROM Employees WHERE EMP_CardSet2 = @id " +
                "UNION ALL SELECT EMP_ClockNumber FROM Employees WHERE EMP_CardSetRawBadge = @id " +
                "UNION ALL SELECT CON_ClockNumber FROM Contractors WHERE CON_CardSet = @id UNION ALL SELECT CON_ClockNumber FROM Contractors WHERE CON_CardSetRawBadge = @id " +
                "UNION ALL SELECT VIS_ClockNumber FROM Visitors WHERE VIS_CardSet = @id UNION ALL SELECT VIS_ClockNumber FROM Visitors WHERE VIS_CardSetRawBadge = @id";

            return GetDataLayer.GetCount<Terminals_SettingsDTO>(null, sql, null, searchArgs.ToArray());
        }
    }
}
