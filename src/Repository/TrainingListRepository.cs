/*
 * Reads training lists and checks their names, behind one lazily created repository instance.
 * Lists are tied to companies through the Link_CMP2TRL table. One method reads the lists for a
 * given company. Another reads the lists for every company that the welrobex_UserCompanies
 * database function returns for the current user name. All results are wrapped from DTOs into
 * business objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TrainingListRepository : ITrainingListRepository
    {
        // Double lock for thread safety.
        private static volatile ITrainingListRepository instance;
        /// <summary>
        /// Lock used only by the Instance getter, so concurrent first calls create a single
        /// repository.
        /// </summary>
        private static object syncRoot = new System.Object();
        private TrainingListRepository()
        {
        }

        /// <summary>
        /// Creates the repository on first use, checking again inside the lock. The setter replaces
        /// the instance that every later caller gets.
        /// </summary>
        public static ITrainingListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingListRepository();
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
        /// True when a list with a different code already has this name, so renaming a list to its
        /// own current name is not reported as a clash.
        /// </summary>
        public bool CheckTrainingListNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            string strWhere = "WHERE TRL_Code <> @code AND TRL_Name = @name";

            int intCount = DataLayer.GetDataLayer.GetCount<TrainingListDTO>((string)null, strWhere, (ConnectionShuttle)null, parameters.ToArray());

            if (intCount != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads lists linked to one company, ordered by name. The join is a left join, but the
        /// WHERE test on the link's company column removes rows with no link, so only linked lists
        /// come back.
        /// </summary>
        public List<TrainingList> GetListTrainingForCompany(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            List<JoinParameters> joins = new List<JoinParameters>();
            joins.Add(new JoinParameters("Training List", "TRL_Code", "Link_CMP2TRL", "LC2TRL_TRL_Code", JoinParameters.JoinType.LeftJoin));

            string strWhere = "WHERE LC2TRL_CMP_Code = @code ORDER BY TRL_Name";
            return (DataLayer.GetDataLayer.GetObjectListJoin<TrainingListDTO>((ConnectionShuttle)null, (string)null, strWhere, joins, (object)null, parameters.ToArray())).Wrap();
        }
        /// <summary>
        /// The text is only an ordering, so every training list is returned.
        /// </summary>
        public List<TrainingList> GetListAllTrainingList()
        {
            string strWhere = "ORDER BY TRL_Name ASC";

            return (DataLayer.GetDataLayer.GetObjectList<TrainingListDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, new DataParameter[0])).Wrap();
        }
        /// <summary>
        /// Returns lists linked to any company that the welrobex_UserCompanies function returns for
        /// the current user name.
        /// </summary>
        public List<TrainingList> GetListTrainingForUser()
        {
            Users objuser = new Users(iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName());

            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("userName", iTimeBusinessLayer.Helper.iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            // The IN subquery returns each list once, even when it is linked to several of the
            // user's companies.
            string strWhere = "WHERE TRL_Code IN ( SELECT LC2TRL_TRL_Code"
                 + " FROM Link_CMP2TRL INNER JOIN dbo.welrobex_UserCompanies(@userName) U ON U.CMP_Code = LC2TRL_CMP_Code) ORDER BY TRL_Name";

            return (DataLayer.GetDataLayer.GetObjectList<TrainingListDTO>((ConnectionShuttle)null, (string)null, strWhere, (object)null, parameters.ToArray())).Wrap();
        }
    }
}
