using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Grid rows of a site's positions, with the type and pattern descriptions and the number of
    /// slots on each position.
    /// </summary>
    public sealed class PositionsTypePatternSlotsGridRepository : IPositionsTypePatternSlotsGridRepository
    {
        private static volatile IPositionsTypePatternSlotsGridRepository instance;
        private static object syncRoot = new Object();
        private PositionsTypePatternSlotsGridRepository() { }
        public static IPositionsTypePatternSlotsGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new PositionsTypePatternSlotsGridRepository();
                        }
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
        /// The site's positions that pass the period filter, sorted by type description. The joins
        /// are LEFT, so a position with no type or pattern still appears; SlotCount counts all the
        /// position's slots.
        /// </summary>
        private List<PositionsTypePatternSlotsGrid> GetListForSiteCode(string siteCode, string periodFilter, DateTime date)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("siteCode", siteCode, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("date", date.Date, DataParameter.ParamDirection.Input));

            string sql = "SELECT POS_Id, POS_SIT_Code, POS_PTY_Code, POS_Active_Date_Start, POS_Active_Date_Finish, POS_CCP_Id, " +
                "PTY_Description, CCP_Description, (SELECT COUNT(*) FROM Slots WHERE SLO_POS_Id = POS_Id) AS SlotCount " +
                "FROM Positions " +
                "LEFT JOIN Position_Type ON PTY_Code = POS_PTY_Code " +
                "LEFT JOIN Check_Call_Pattern ON CCP_Id = POS_CCP_Id " +
                "WHERE POS_SIT_Code = @siteCode" + periodFilter + " " +
                "ORDER BY PTY_Description ASC, POS_Id ASC";

            return DataLayer.GetDataLayer.GetObjectListFromSQL<PositionsTypePatternSlotsGridDTO>(null, sql, null, parameters.ToArray()).Wrap();
        }

        /// <summary>
        /// A position with no start date counts as started, and one with no finish date as open;
        /// only the day of each date counts.
        /// </summary>
        private const string ActiveOnDate = " AND (POS_Active_Date_Start IS NULL OR CONVERT(date, POS_Active_Date_Start) <= @date)" +
            " AND (POS_Active_Date_Finish IS NULL OR CONVERT(date, POS_Active_Date_Finish) >= @date)";

        public List<PositionsTypePatternSlotsGrid> GetListAllForSiteCode(String siteCode)
        {
            return GetListForSiteCode(siteCode, "", DateTime.Today);
        }

        /// <summary>
        /// Positions active on the date (its time of day is dropped), both ends inclusive.
        /// </summary>
        public List<PositionsTypePatternSlotsGrid> GetListByDateForSiteCode(String siteCode, DateTime date)
        {
            return GetListForSiteCode(siteCode, ActiveOnDate, date);
        }

        /// <summary>
        /// Positions active today.
        /// </summary>
        public List<PositionsTypePatternSlotsGrid> GetListCurrentForSiteCode(String siteCode)
        {
            return GetListForSiteCode(siteCode, ActiveOnDate, DateTime.Today);
        }

        /// <summary>
        /// Positions whose finish date is before today.
        /// </summary>
        public List<PositionsTypePatternSlotsGrid> GetListExpiredForSiteCode(String siteCode)
        {
            return GetListForSiteCode(siteCode, " AND CONVERT(date, POS_Active_Date_Finish) < @date", DateTime.Today);
        }

        /// <summary>
        /// Positions whose start date is after today.
        /// </summary>
        public List<PositionsTypePatternSlotsGrid> GetListPlannedForSiteCode(String siteCode)
        {
            return GetListForSiteCode(siteCode, " AND CONVERT(date, POS_Active_Date_Start) > @date", DateTime.Today);
        }
    }
}
