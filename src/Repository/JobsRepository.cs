using System;
namespace iTimeBusinessLayer
{
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data.SqlClient;
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;
    using static welrobex.Common.Data.DataLayer;

    namespace Repository
    {

        // Sealed MEANS CANNOT INHERIT FROM IT. 
        public sealed class JobsRepository : IJobsRepository
        {
            #region PROPERTIES AND VARIABLES

            // Lazy loading singleton
            private static volatile IJobsRepository instance;
            /// <summary>
            /// Lock object for first creation of the instance only.
            /// </summary>
            private static object syncRoot = new Object();

            #endregion

            #region CONSTRUCTORS
            JobsRepository()
            {

            }
            #endregion

            #region METHODS

            public static IJobsRepository Instance
            {
                get
                {
                    if (instance == null)
                    {
                        lock (syncRoot)
                        {
                            if (instance == null)
                                instance = new JobsRepository();
                        }
                    }
                    return instance;
                }
                // Replaces the instance for every caller; null forces a new one on the next read.
                set
                {
                    instance = value;
                }
            }

            /// <summary>
            /// A new, unopened connection on the named connection string of the configuration file;
            /// when the file has no such entry, the data layer's own connection string is used.
            /// </summary>
            public static SqlConnection getConnection(string name)
            {
                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
                string connectionString = settings != null ? settings.ConnectionString : DataLayer.ConnectionDetails.ConnectionString;

                return new SqlConnection(connectionString);
            }

            /// <summary>
            /// True when another job, not the one with this id, already has the code.
            /// </summary>
            public bool CheckJobsCodeExists(int id, string code)
            {
                List<DataParameter> searchArgs = new List<DataParameter>();
                searchArgs.Add(new DataParameter("id", id));
                searchArgs.Add(new DataParameter("code", code));

                string whereClause = "WHERE JOB_Id <> @id AND JOB_Code = @code";

                if (GetDataLayer.GetCount<JobsDTO>(null, whereClause, null, searchArgs.ToArray()) > 0)
                {
                    return true;
                }

                return false;
            }

            public List<Jobs> GetListAllJobs()
            {
                string orderClause = "ORDER BY JOB_Code ASC";

                var list = GetDataLayer.GetObjectList<JobsDTO>(null, null, orderClause, null);

                return (List<Jobs>)list.Wrap();
            }

            /// <summary>
            /// Open jobs (status 'O') linked to the company through Link_CMP2JOB. The job with jobId
            /// is listed as well whatever its status, so a record already holding a closed job
            /// still finds it.
            /// </summary>
            public List<Jobs> GetListAllOpenJobsForCompany(string company, int? jobId)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("company", company));

                string statusClause = "JOB_Status = 'O'";
                if (jobId.HasValue)
                {
                    dataParameters.Add(new DataParameter("jobId", jobId.Value));
                    statusClause = "(" + statusClause + " OR JOB_Id = @jobId)";
                }

                List<JoinParameters> joinList = new List<JoinParameters>();
                joinList.Add(new JoinParameters(
                        "Jobs",
                        "JOB_Id",
                        "Link_CMP2JOB",
                        "LC2JOB_JOB_ID",
                        JoinParameters.JoinType.InnerJoin));

                string whereClause = "WHERE LC2JOB_CMP_Code = @company AND " + statusClause + " ORDER BY JOB_Code";
                var list = GetDataLayer.GetObjectListJoin<JobsDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

                return (List<Jobs>)list.Wrap();
            }

            /// <summary>
            /// Jobs linked to the company that have at least one sequence on a terminal; as in the
            /// sequences grid, only numeric terminal codes other than '0' count.
            /// </summary>
            public List<Jobs> GetListOfJobsByCompanyWithTerminal(string company)
            {
                List<DataParameter> dataParameters = new List<DataParameter>();
                dataParameters.Add(new DataParameter("company", company));

                List<JoinParameters> joinList = new List<JoinParameters>();
                joinList.Add(new JoinParameters(
                        "Jobs",
                        "JOB_Id",
                        "Link_CMP2JOB",
                        "LC2JOB_JOB_ID",
                        JoinParameters.JoinType.InnerJoin));

                string whereClause = "WHERE LC2JOB_CMP_Code = @company" +
                    " AND EXISTS (SELECT SEQ_Id FROM Sequences WHERE SEQ_JOB_Id = Jobs.JOB_Id" +
                    " AND ISNUMERIC(SEQ_Terminal_Code) = 1 AND SEQ_Terminal_Code <> '0')" +
                    " ORDER BY JOB_Code";
                var list = GetDataLayer.GetObjectListJoin<JobsDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

                return (List<Jobs>)list.Wrap();
            }

            #endregion
        }
    }
}
