/*
 * Lists every station through the shared data layer, sorted by description ascending and wrapped
 * as Business.DigiTool_Station. Access goes through the same lazily built singleton as the other
 * repositories.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DigiTool_StationRepository : IDigiTool_StationRepository
    {
        private DigiTool_StationRepository() { }

        private static volatile IDigiTool_StationRepository instance;
        private static object syncRoot = new object();

        public static IDigiTool_StationRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DigiTool_StationRepository();
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public List<Business.DigiTool_Station> GetListDigiTool_StationAll()
        {
            string orderBy = "ORDER BY DIS_Desc ASC";
            // The ORDER BY text fills the condition slot with no filter, so all rows come back.
            var dtos = GetDataLayer.GetObjectList<DigiTool_StationDTO>(null, null, orderBy, null);
            return dtos.Wrap<Business.DigiTool_Station>();
        }
    }
}
