using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business.SelfService;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for group cover rules, set at company (CMP), department (DEP) or sub-department (SDP) level
    /// </summary>
    public sealed class GroupCoverRepository : IGroupCoverRepository
    {
        private static volatile IGroupCoverRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private GroupCoverRepository() { }
        public static IGroupCoverRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new GroupCoverRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Groups of the level and code whose date range holds the booking date; an open end
        /// date runs on.
        /// </summary>
        public List<GroupCover> GetForValidation(string level, string levelCode, DateTime bookingDate)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("level", level));
            dataParameters.Add(new DataParameter("levelCode", levelCode));
            dataParameters.Add(new DataParameter("bookingDate", bookingDate.Date));

            string whereClause = "WHERE GPC_Level = @level AND GPC_Level_Code = @levelCode" +
                " AND (GPC_DateFrom IS NULL OR GPC_DateFrom <= @bookingDate)" +
                " AND (GPC_DateTo IS NULL OR GPC_DateTo >= @bookingDate) ORDER BY GPC_Id";
            var list = GetDataLayer.GetObjectList<GroupCoverDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<GroupCover>)list.Wrap();
        }

        /// <summary>
        /// By id; the DTO has no key attribute, so the id is matched here.
        /// </summary>
        public GroupCover GetInstance(int GPC_Id)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("id", GPC_Id));

            return GetDataLayer.GetObject<GroupCoverDTO>(null, null, null, "WHERE GPC_Id = @id", null, dataParameters.ToArray()).Wrap();
        }

        /// <summary>
        /// The group that covers the employee's company, department or sub-department (in that
        /// order) on the shift date, with the shift code among its working days; null when none.
        /// </summary>
        public GroupCover CheckGroupId(int clockNo, DateTime shiftDate, string shiftCode)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("clockNo", clockNo));
            dataParameters.Add(new DataParameter("shiftDate", shiftDate.Date));
            dataParameters.Add(new DataParameter("shiftCode", shiftCode));

            string sql = "SELECT GPC.* FROM [Group Cover] GPC INNER JOIN Employees EMP ON EMP.EMP_ClockNumber = @clockNo " +
                "AND ((TRIM(GPC.GPC_Level) = 'CMP' AND TRIM(GPC.GPC_Level_Code) = TRIM(EMP.EMP_CMP_Code)) " +
                "OR (TRIM(GPC.GPC_Level) = 'DEP' AND TRIM(GPC.GPC_Level_Code) = TRIM(EMP.EMP_DEP_Code)) " +
                "OR (TRIM(GPC.GPC_Level) = 'SDP' AND TRIM(GPC.GPC_Level_Code) = TRIM(EMP.EMP_SUB_DEP_Code))) " +
                "WHERE (GPC.GPC_DateFrom IS NULL OR GPC.GPC_DateFrom <= @shiftDate) " +
                "AND (GPC.GPC_DateTo IS NULL OR GPC.GPC_DateTo >= @shiftDate) " +
                "AND EXISTS (SELECT GCW_GPC_Id FROM [Group Cover Working Days] WHERE GCW_GPC_Id = GPC.GPC_Id AND TRIM(GCW_Code) = TRIM(@shiftCode)) " +
                "ORDER BY CASE TRIM(GPC.GPC_Level) WHEN 'CMP' THEN 1 WHEN 'DEP' THEN 2 ELSE 3 END, GPC.GPC_Id";

            return GetDataLayer.GetObjectListFromSQL<GroupCoverDTO>(null, sql, null, dataParameters.ToArray()).FirstOrDefault().Wrap();
        }

        /// <summary>
        /// Groups of the level, code and type whose date range overlaps the start to finish dates.
        /// </summary>
        public List<GroupCover> GetGroupNames(string GPC_Level, string GPC_Level_Code, long GPC_Type, DateTime m_dateFinish, DateTime m_DateStart)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("level", GPC_Level));
            dataParameters.Add(new DataParameter("levelCode", GPC_Level_Code));
            dataParameters.Add(new DataParameter("type", GPC_Type.ToString()));
            dataParameters.Add(new DataParameter("dateStart", m_DateStart.Date));
            dataParameters.Add(new DataParameter("dateFinish", m_dateFinish.Date));

            string whereClause = "WHERE GPC_Level = @level AND GPC_Level_Code = @levelCode AND GPC_Type = @type" +
                " AND (GPC_DateFrom IS NULL OR GPC_DateFrom <= @dateFinish)" +
                " AND (GPC_DateTo IS NULL OR GPC_DateTo >= @dateStart) ORDER BY GPC_Name";
            var list = GetDataLayer.GetObjectList<GroupCoverDTO>(null, null, whereClause, null, dataParameters.ToArray());

            return (List<GroupCover>)list.Wrap();
        }
    }
}
