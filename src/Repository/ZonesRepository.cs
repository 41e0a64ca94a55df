/*
 * Reads and checks zone records through the shared data layer. The uniqueness checks count
 * matching rows, and the next-number helper derives an id from the highest existing one. The list
 * queries return zones sorted by name or code, optionally narrowed to zones tied to terminals,
 * with Wrap turning the DTOs into business Zones.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class ZonesRepository : IZonesRepository
    {
        private static volatile IZonesRepository instance;
        private static object syncRoot = new Object();

        private ZonesRepository() { }

        public static IZonesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ZonesRepository();
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Returns true when any zone row has exactly this code. The code is bound as a parameter,
        /// not written into the WHERE text.
        /// </summary>
        public bool CheckZonesCodeExists(string code)
        {
            List<welrobex.Common.Data.DataParameter> Params = new List<welrobex.Common.Data.DataParameter>();
            Params.Add(new welrobex.Common.Data.DataParameter("code", code, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            string where = "WHERE ZON_Code = @code";
            if (GetDataLayer.GetCount<ZonesDTO>(null, where, null, Params.ToArray()) != 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// Leaves out the row with the given code, so a zone being edited does not clash with its
        /// own name. For zone A named North, checking (A, North) gives false unless another code
        /// also uses North.
        /// </summary>
        public bool CheckZonesNameExists(string code, string name)
        {
            List<welrobex.Common.Data.DataParameter> Params = new List<welrobex.Common.Data.DataParameter>();
            Params.Add(new welrobex.Common.Data.DataParameter("code", code, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            Params.Add(new welrobex.Common.Data.DataParameter("name", name, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            string where = "WHERE ZON_Code <> @code AND ZON_Name = @name";
            if (GetDataLayer.GetCount<ZonesDTO>(null, where, null, Params.ToArray()) != 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// Takes the row with the largest ZON_Id and adds one, so a highest id of 7 yields 8. With
        /// no rows it returns 1.
        /// </summary>
        public int GetZonesNextNumber()
        {
            var orderby = "ORDER BY ZON_Id DESC";
            ZonesDTO dto = GetDataLayer.GetObject<ZonesDTO>(null, null, null, orderby);

            if (dto == null)
            {
                return 1;
            }
            return dto.ZON_Id + 1;
        }

        public List<iTimeBusinessLayer.Business.Zones> GetListAllZones()
        {
            var orderby = "ORDER BY ZON_Name ASC";
            var response = DataLayer.GetDataLayer.GetObjectList<ZonesDTO>(null, null, orderby);

            return response.Wrap();
        }

        public List<Zones> GetListAllZonesWithSecureDoors(string not)
        {
            // Only the word NOT selects the NOT IN form, ignoring case and surrounding spaces.
            // Null or any other text gives IN, so " not " lists zones missing from the secure set.
            var notClause = string.Equals(not?.Trim(), "NOT", StringComparison.OrdinalIgnoreCase) ? "NOT" : "";
            // A zone has a secure door when it is either zone column of a terminal flagged 'Y'.
            // UNION merges both columns into one set.
            var where = "WHERE ZON_Code " + notClause + " IN " +
                "(SELECT TER_ZON_Code1 FROM Terminals WHERE TER_IsSecure = 'Y' " +
                "UNION " +
                "SELECT TER_ZON_Code2 FROM Terminals WHERE TER_IsSecure = 'Y') " +
                "ORDER BY ZON_Name ASC";
            
            var response = DataLayer.GetDataLayer.GetObjectList<ZonesDTO>(null, null, where);

            return response.Wrap();
        }

        public List<Zones> GetListAllZonesOnTerminals()
        {
            // Uses the same pairing of both terminal zone columns but drops the secure filter, and
            // orders by code instead of name.
            var where = "WHERE ZON_Code IN " +
                "(SELECT TER_ZON_Code1 FROM Terminals " +
                "UNION " +
                "SELECT TER_ZON_Code2 FROM Terminals )" +
                "ORDER BY ZON_Code ASC";

            var response = DataLayer.GetDataLayer.GetObjectList<ZonesDTO>(null, null, where);

            return response.Wrap();
        }
    }
}
