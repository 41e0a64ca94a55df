/*
 * Reads exceptional item types through the shared DataLayer. It offers a duplicate-name check and
 * three lists sorted by EXI_Name, two of which are narrowed to one company by inner-joining the
 * Link_CMP2EXI link table. A single instance is reached through Instance, which builds it lazily
 * under a lock, and the setter lets another IEXCEPTIONALITEMSTYPESRepository take its place for
 * every later caller. Each query builds a WHERE or ORDER BY fragment plus named parameters and
 * hands them to a DataLayer method, whose DTO list Wrap turns into the returned list.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class EXCEPTIONALITEMSTYPESRepository : IEXCEPTIONALITEMSTYPESRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        /// <summary>
        /// The field is volatile so that a thread skipping the lock on the first null test still
        /// sees a fully assigned reference once another thread has set it.
        /// </summary>
        private static volatile IEXCEPTIONALITEMSTYPESRepository instance;
        private EXCEPTIONALITEMSTYPESRepository() { }

        public static IEXCEPTIONALITEMSTYPESRepository Instance { 
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        // The second test inside the lock is needed because another thread may
                        // have created the instance while this one waited; without it two
                        // instances could be made.
                        if (instance == null)
                        {
                            instance = new EXCEPTIONALITEMSTYPESRepository();
                        }
                    }
                }

                return instance;
            }
            set 
            {
                // The setter replaces the shared instance outright, even with null, in which case
                // the next get builds a fresh repository.
                instance = value;
            }
        }
        #endregion

        #region Queries

        /// <include file="../Documentation/docRepository.xml" path="doc/CheckEXCEPTIONALITEMSTYPESNameExists/*"/>
        public bool CheckEXCEPTIONALITEMSTYPESNameExists(int code, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // The row with the given code is left out, so a record being renamed does not clash
            // with itself. For example, with code 7 and name "Bonus", a match only on row 7 counts
            // 0 and returns false, while a match on row 9 returns true.
            string whereSql = "WHERE EXI_Code <> @code AND EXI_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<EXCEPTIONALITEMSTYPESDTO>(null, whereSql, null, dataParameters.ToArray()) != 0) return true;
            return false;
        }

        /// <include file="../Documentation/docRepository.xml" path="doc/GetListAllEXCEPTIONALITEMSTYPES/*"/>
        public List<EXCEPTIONALITEMSTYPES> GetListAllEXCEPTIONALITEMSTYPES()
        {
            string whereSql = "ORDER BY EXI_Name ASC";
            return DataLayer.GetDataLayer.GetObjectList<EXCEPTIONALITEMSTYPESDTO>(null, null, whereSql, null, new DataParameter[] { }).Wrap();
        }

        public List<EXCEPTIONALITEMSTYPES> GetListAllEXCEPTIONALITEMSTYPESForCompanyAndLocked(string company, bool locked)
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            // The inner join keeps only types that have a link row for some company; the company
            // filter in the WHERE then picks the one asked for.
            JoinParameters join = new JoinParameters("EXCEPTIONAL ITEMS TYPES", "EXI_Code", "Link_CMP2EXI", "LC2EXI_EXI_Code", JoinParameters.JoinType.InnerJoin);
            joinList.Add(join);

            // apply query
            List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));
            // The bool is stored as a "Y"/"N" flag, so true matches EXI_Locked = 'Y' and false
            // matches 'N'.
            dataParameters.Add(new DataParameter("locked", locked ? "Y" : "N", DataParameter.ParamDirection.Input));

            string whereSql = "WHERE LC2EXI_CMP_Code = @company AND EXI_Locked = @locked ORDER BY EXI_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<EXCEPTIONALITEMSTYPESDTO>(null, null, whereSql, joinList, null, dataParameters.ToArray()).Wrap();
        }

        public List<EXCEPTIONALITEMSTYPES> GetListAllEXCEPTIONALITEMSTYPESForCompanyAndApportion(string company, bool apportion)
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            JoinParameters join = new JoinParameters("EXCEPTIONAL ITEMS TYPES", "EXI_Code", "Link_CMP2EXI", "LC2EXI_EXI_Code", JoinParameters.JoinType.InnerJoin);
            joinList.Add(join);

            // apply query
            List<DataParameter> dataParameters = new List<DataParameter>();

            dataParameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

            // When apportion is false, no apportion filter is added and every type linked to the
            // company comes back; when it is true, only types whose EXI_Apportion is above zero
            // are returned.
            string whereSql = "WHERE LC2EXI_CMP_Code = @company " + (apportion ? "AND EXI_Apportion > 0 " : "") + "ORDER BY EXI_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<EXCEPTIONALITEMSTYPESDTO>(null, null, whereSql, joinList, null, dataParameters.ToArray()).Wrap();
        }
        #endregion
    }
}
