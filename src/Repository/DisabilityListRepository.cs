/*
 * Queries the disability list: name clash checks, lists for one company or for every company the
 * current user is authorised for, and the full list. Company filtering goes through the
 * Link_CMP2DBL link table, left-joined on the disability code. Results are wrapped as
 * Business.DisabilityList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DisabilityListRepository : IDisabilityListRepository
    {

        private DisabilityListRepository() { }

        private static volatile IDisabilityListRepository instance;
        private static object syncRoot = new Object();

        public static IDisabilityListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DisabilityListRepository();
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
        /// The row with the given code is excluded, so an entry keeping its own name is not
        /// reported; any other entry with the name returns true.
        /// </summary>
        public Boolean CheckDisabilityListNameExists(int code, String name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            parameters.Add(new DataParameter("name", name));
            string condition = "WHERE DBL_Code <> @code AND DBL_Name = @name";
            int count = GetDataLayer.GetCount<DisabilityListDTO>(null, condition, null, parameters.ToArray());
            if (count != 0) { return true; }
            return false;
        }

        public List<Business.DisabilityList> GetListDisabilityListForAuthorisedCompanies()
        {
            // The company IN list is built by CompaniesGroupsOrganisationsRepository for the
            // current user and placed directly into the condition text.
            string inList = CompaniesGroupsOrganisationsRepository.Instance.GetAuthorisedINListNoCMPForUserName();
            List<JoinParameters> joins = new List<JoinParameters>();
            joins.Add(new JoinParameters("Disability List", "DBL_Code", "Link_CMP2DBL", "LC2DBL_DBL_code", JoinParameters.JoinType.LeftJoin));
            string condition = "WHERE LC2DBL_CMP_code IN (" + inList + ") ORDER BY DBL_Name ASC";
            // A disability linked to several authorised companies appears once per link. Grouping
            // on DBL_Code keeps the first row of each, and since GroupBy keeps first-seen order,
            // the name sort survives; a code linked to two companies yields one entry.
            return GetDataLayer.GetObjectListJoin<DisabilityListDTO>(null, null, condition, joins, null)
                .GroupBy(x => x.DBL_Code)
                .Select(x => x.FirstOrDefault())
                .ToList().Wrap<Business.DisabilityList>();
        }

        public List<Business.DisabilityList> GetListDisabilityListForCompany(String code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code));
            List<JoinParameters> joins = new List<JoinParameters>();
            joins.Add(new JoinParameters("Disability List", "DBL_Code", "Link_CMP2DBL", "LC2DBL_DBL_Code", JoinParameters.JoinType.LeftJoin));
            string condition = "WHERE LC2DBL_CMP_Code = @code ORDER BY DBL_Name";
            // Only disabilities with a link row for the given company come back, sorted by name.
            return GetDataLayer.GetObjectListJoin<DisabilityListDTO>(null, null, condition, joins, null, parameters.ToArray()).Wrap<Business.DisabilityList>();
        }

        public List<Business.DisabilityList> GetListAllDisabilityList()
        {
            string orderBy = "ORDER BY DBL_Name ASC";
            var dtos = GetDataLayer.GetObjectList<DisabilityListDTO>(null, null, orderBy, null);
            return dtos.Wrap<Business.DisabilityList>();
        }
    }
}
