/*
 * Lists the working days visible to a set of companies, using the Working Day Companies link table
 * to keep only days linked to at least one of those companies. The list version compares the
 * number of requested companies with CompaniesRepository's live company count and skips the filter
 * entirely when they match. The single-company version always filters through a bound parameter.
 * Rows come back from SQL as DTOs and are converted with Wrap, and the repository is a lazily
 * created singleton behind Instance.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using welrobex.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataParameter;

namespace iTimeBusinessLayer.Repository
{
    public sealed class WorkingDaysFilteredRepository : IWorkingDaysFilteredRepository
    {

        private static volatile IWorkingDaysFilteredRepository instance;
        private static object syncRoot = new Object();

        private WorkingDaysFilteredRepository() { }

        public static IWorkingDaysFilteredRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new WorkingDaysFilteredRepository();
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
        /// Get list of Working Days
        /// </summary>
        /// <param name="companies"></param>
        /// <returns></returns>
        public List<WorkingDaysFiltered> GetListFilteredAllWorkingDaysForCompaniesList(List<string> companies)
        {

            // Only the count is compared, not the codes themselves. With 3 live companies, any
            // list of 3 codes takes the unfiltered branch and returns every working day, including
            // days linked to no company at all.
            string selectsql;


            // Limit list of workign days if companies filtered
            if (companies.Count == CompaniesRepository.Instance.CountLiveCompanies())
            { // No filter
                selectsql = "SELECT WKD_Code, WKD_Name, WKD_OVG_Code, WKD_Start, WKD_Finish FROM [Working Days]" +
                " ORDER BY WKD_Code ASC";
            }
            else
            {
                // Company codes are written into the IN list as text rather than bound as
                // parameters, so the query built from them is run without any parameters.
                string sqlin = Helper.GeneralHelper.GetSQLStringInListFromList(companies, true);

                // EXISTS keeps each working day once even when it is linked to several of the
                // requested companies, where a plain join would repeat it.
                selectsql = "SELECT WKD_Code, WKD_Name, WKD_OVG_Code, WKD_Start, WKD_Finish FROM [Working Days] WHERE EXISTS " +
                "(SELECT WDC_WKD_Code FROM [Working Day Companies] WHERE WDC_CMP_Code IN (" + sqlin + ")" +
                " AND WDC_WKD_Code = [Working Days].WKD_Code) ORDER BY WKD_Code ASC";
            }



            return DataLayer.GetDataLayer.GetObjectListFromSQL<WorkingDaysFilteredDTO>(selectSQL: selectsql).Wrap();

        }

        /// <summary>
        /// Get list of Working Days for one company
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        public List<WorkingDaysFiltered> GetListFilteredAllWorkingDaysForCompany(string company)
        {
            List<DataParameter> dataparams = new List<DataParameter>();

            // Unlike the list method, this query selects every column, binds the company as a
            // parameter, and has no shortcut for the all-companies case.
            dataparams.Add(new DataParameter("company", company));

            // Only need to consider single company
            string selectsql = "SELECT * FROM [Working Days] WHERE EXISTS (SELECT WDC_WKD_Code FROM [Working Day Companies]" +
                " WHERE WDC_CMP_Code = @company" +
                " AND WDC_WKD_Code = [Working Days].WKD_Code) ORDER BY WKD_Code ASC";

            //Populate list with matching data
            List<WorkingDaysFiltered> WorkingDaysFilteredlist = DataLayer.GetDataLayer.GetObjectListFromSQL<WorkingDaysFilteredDTO>(selectSQL: selectsql, parameters: dataparams.ToArray()).Wrap();

            return WorkingDaysFilteredlist;

        }



    }

}
