using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    using welrobex.Common.Data;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Data;

    /// <summary>
    /// Singleton holding the links between companies and company groups. Callers reach it through
    /// Instance, which can also be replaced.
    /// </summary>
    public sealed class Link_CMP2CGRRepository : ILink_CMP2CGRRepository
    {
        static volatile ILink_CMP2CGRRepository instance;
        static object syncRoot = new Object();

        private Link_CMP2CGRRepository()
        {
        }

        public static ILink_CMP2CGRRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new Link_CMP2CGRRepository();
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
        /// Saves one row linking a company to a company group; a link that is stored already is
        /// kept as it is.
        /// </summary>
        public void Add(int companyGroupId, string companyCode)
        {
            Link_CMP2CGR link = new Link_CMP2CGR();
            link.data.LC2CGR_CGR_ID = companyGroupId;
            link.data.LC2CGR_CMP_Code = companyCode;

            link.data.Save();
        }

        /// <summary>
        /// True when the company is linked to any company group.
        /// </summary>
        public bool CheckCompanyExists(string company)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("company", company));

            string whereExpression = "WHERE LC2CGR_CMP_Code = @company";

            return DataLayer.GetDataLayer.GetCount<Link_CMP2CGRDTO>(null, whereExpression, null, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// With no filter given, this deletes every company to company group link.
        /// </summary>
        public void DeleteAll()
        {
            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CGRDTO>();
        }

        /// <summary>
        /// The argument is SQL text placed inside NOT IN. It must select a single column of company
        /// codes.
        /// </summary>
        public void DeleteTidyNonLiveCompanies(string liveCompaniesSql)
        {
            string whereExpression = "WHERE LC2CGR_CMP_Code NOT IN (" + liveCompaniesSql + ")";

            DataLayer.GetDataLayer.DeleteObject<Link_CMP2CGRDTO>(null, null, null, whereExpression, null);
        }
    }
}
