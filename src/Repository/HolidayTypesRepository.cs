/*
 * Reads holiday types through the shared data layer and returns them wrapped as HolidayTypes
 * objects, either unfiltered or narrowed by their company links in Link_CMP2HLT or their rule set
 * links in Link_SS2HLT. FromAbsenceBooking chains FromCompanyCode, FromSS_Rulesset and the
 * caller's summaries to narrow down the types an employee may book. The company queries share the
 * inner join built by CompanyJoin, so their where clauses can filter on LC2HLT_ columns. Callers
 * reach the single repository through Instance, which creates it on first use.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for holiday types, their company links (Link_CMP2HLT) and rule set links (Link_SS2HLT)
    /// </summary>
    public sealed class HolidayTypesRepository : IHolidayTypesRepository
    {
        /// <summary>
        /// The volatile field and the lock give double-checked lazy creation: the outer check skips
        /// the lock once an instance exists, and the inner check stops two threads that both saw
        /// null from each creating one.
        /// </summary>
        private static volatile IHolidayTypesRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private HolidayTypesRepository() { }
        public static IHolidayTypesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new HolidayTypesRepository();
                    }
                }

                return instance;
            }
            // The setter replaces the instance without taking the lock; every later get returns
            // the assigned object, and assigning null makes the next get create a new repository.
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Same list as GetListAllHolidayTypes: every type, sorted by name.
        /// </summary>
        public List<HolidayTypes> All()
        {
            return GetListAllHolidayTypes();
        }

        /// <summary>
        /// True when another type, not the one with this code, already has the name.
        /// </summary>
        public bool CheckHolidayTypesNameExists(int code, string name)
        {
            List<DataParameter> searchArgs = new List<DataParameter>();
            searchArgs.Add(new DataParameter("code", code));
            searchArgs.Add(new DataParameter("name", name));

            // Because the row with the given code is left out, saving type 5 under its own name
            // counts 0 and returns false, while type 7 already holding that name gives a count of
            // 1 and returns true.
            string whereClause = "WHERE HLT_Code <> @code AND HLT_Name = @name";

            return GetDataLayer.GetCount<HolidayTypesDTO>(null, whereClause, null, searchArgs.ToArray()) > 0;
        }

        /// <summary>
        /// The company's types that the holiday request rule lets the employee book: none without
        /// a rule, only self-service types for rule value "1", only the rule set's types for "2".
        /// When the summaries hold holiday rows, only types with a row (matched by name) remain.
        /// </summary>
        public List<HolidayTypes> FromAbsenceBooking(string companyCode, int ruleCode, List<HsaSummary> hsa, SS_Rules holidayRule)
        {
            // A missing rule returns before any query runs, so no type can be booked.
            if (holidayRule == null)
                return new List<HolidayTypes>();

            List<HolidayTypes> list = FromCompanyCode(companyCode);

            // A rule value other than "1" or "2" skips both filters and keeps every type linked to
            // the company.
            if (holidayRule.RuleValue == "1")
                list = list.Where(x => x.data.HLT_SelfService == 1).ToList();
            else if (holidayRule.RuleValue == "2")
            {
                // The company's types are intersected with the rule set's codes: for example,
                // company types 1, 2, 3 and rule set types 2, 4 leave only type 2.
                List<int> ruleSetCodes = FromSS_Rulesset(ruleCode).Select(x => x.data.HLT_Code).ToList();
                list = list.Where(x => ruleSetCodes.Contains(x.data.HLT_Code)).ToList();
            }

            // Only summary rows with TypeCode "H" and a description count, and names are trimmed
            // on both sides so padded values still match; the comparison stays case-sensitive. A
            // null hsa or one without such rows leaves holidayNames empty, so the name filter is
            // skipped rather than emptying the list.
            List<string> holidayNames = hsa == null ? new List<string>() :
                hsa.Where(x => x.TypeCode == "H" && x.Description != null).Select(x => x.Description.Trim()).ToList();
            if (holidayNames.Count > 0)
                list = list.Where(x => x.data.HLT_Name != null && holidayNames.Contains(x.data.HLT_Name.Trim())).ToList();

            return list;
        }

        public HolidayTypes FromCode(int code)
        {
            return BaseKeyWrite<HolidayTypesDTO>.GetInstance(code).Wrap();
        }

        /// <summary>
        /// Types linked to the company through Link_CMP2HLT, sorted by name.
        /// </summary>
        public List<HolidayTypes> FromCompanyCode(string CMP_Code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("company", CMP_Code));

            // The ORDER BY is passed inside the where-clause string, and LC2HLT_CMP_Code exists
            // only because of the join from CompanyJoin.
            string whereClause = "WHERE LC2HLT_CMP_Code = @company ORDER BY HLT_Name";
            var list = GetDataLayer.GetObjectListJoin<HolidayTypesDTO>(null, null, whereClause, CompanyJoin(), null, dataParameters.ToArray());

            return (List<HolidayTypes>)list.Wrap();
        }

        /// <summary>
        /// Types listed for the self-service rule set through Link_SS2HLT.
        /// </summary>
        public List<HolidayTypes> FromSS_Rulesset(int rulesetId)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("rulesetId", rulesetId));

            // With the inner join, only types that have a link row for the rule set come back, and
            // each such type appears once per matching link row.
            List<JoinParameters> joinList = new List<JoinParameters>();
            joinList.Add(new JoinParameters(
                    "Holiday Types",
                    "HLT_Code",
                    "Link_SS2HLT",
                    "LS2HLT_HLT_Code",
                    JoinParameters.JoinType.InnerJoin));

            string whereClause = "WHERE LS2HLT_SSR_Id = @rulesetId ORDER BY HLT_Name";
            var list = GetDataLayer.GetObjectListJoin<HolidayTypesDTO>(null, null, whereClause, joinList, null, dataParameters.ToArray());

            return (List<HolidayTypes>)list.Wrap();
        }

        public int GetHolidayTypesCount()
        {
            // Counts every row of the table, with no filter.
            return GetDataLayer.GetCount<HolidayTypesDTO>(null, null, null);
        }

        /// <summary>
        /// One above the highest code in use; 1 for the first type.
        /// </summary>
        public int GetHolidayTypesNextNumber()
        {
            // ISNULL turns the MAX of an empty table into 0, so the first type gets 1; existing
            // codes 1, 2 and 7 give 8, because gaps are not reused.
            return GetDataLayer.GetUsingRawQuery<int>("SELECT ISNULL(MAX(HLT_Code), 0) + 1 FROM [Holiday Types]").FirstOrDefault();
        }

        public List<HolidayTypes> GetListAllHolidayTypes()
        {
            // With no filter, the order clause goes into the argument slot that otherwise holds
            // the where clause.
            string orderClause = "ORDER BY HLT_Name ASC";

            var list = GetDataLayer.GetObjectList<HolidayTypesDTO>(null, null, orderClause, null);

            return (List<HolidayTypes>)list.Wrap();
        }

        /// <summary>
        /// As the other absence types: the exclusion is by the stored name 'REQUEST HOLIDAY'.
        /// </summary>
        public List<HolidayTypes> GetListAllHolidayTypesForCompany(string company, bool excludeRequestHoliday)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("company", company));

            string whereClause = "WHERE HLT_Name <> '' AND LC2HLT_CMP_Code = @company";
            if (excludeRequestHoliday)
                whereClause += " AND HLT_Name <> 'REQUEST HOLIDAY'";
            whereClause += " ORDER BY HLT_Name ASC";

            var list = GetDataLayer.GetObjectListJoin<HolidayTypesDTO>(null, null, whereClause, CompanyJoin(), null, dataParameters.ToArray());

            return (List<HolidayTypes>)list.Wrap();
        }

        public List<HolidayTypes> GetListAllHolidayTypesForCompanyAndApportionToil(string company, bool apportion, bool toil)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("company", company));

            // Each flag adds one condition, and the trailing spaces keep the pieces apart:
            // apportion true and toil false give "WHERE LC2HLT_CMP_Code = @company AND
            // HLT_Apportion > 0 ORDER BY HLT_Name ASC"; both false return all of the company's
            // types.
            string whereClause = "WHERE LC2HLT_CMP_Code = @company " +
                (apportion ? "AND HLT_Apportion > 0 " : "") +
                (toil ? "AND HLT_TOIL = 1 " : "") +
                "ORDER BY HLT_Name ASC";

            var list = GetDataLayer.GetObjectListJoin<HolidayTypesDTO>(null, null, whereClause, CompanyJoin(), null, dataParameters.ToArray());

            return (List<HolidayTypes>)list.Wrap();
        }

        /// <summary>
        /// Types with a link to every company in Companies.
        /// </summary>
        public List<HolidayTypes> GetListHolidayTypesLinkedToAllCompanies()
        {
            // The correlated subquery counts each type's link rows and compares the result with
            // the number of rows in Companies, so only the counts decide; when Companies is empty,
            // every type qualifies because any count is at least 0.
            string whereClause = "WHERE (SELECT COUNT(*) FROM Link_CMP2HLT WHERE LC2HLT_HLT_Code = HLT_Code) >= " +
                "(SELECT COUNT(*) FROM Companies) ORDER BY HLT_Name ASC";

            var list = GetDataLayer.GetObjectList<HolidayTypesDTO>(null, null, whereClause, null);

            return (List<HolidayTypes>)list.Wrap();
        }

        public List<HolidayTypes> CheckHolidayTypesByCode(int code)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("code", code));

            // Returns a list that is empty when no type has the code; CheckHolidayTypesByHLT_ICR
            // takes its first item.
            var list = GetDataLayer.GetObjectList<HolidayTypesDTO>(null, null, "WHERE HLT_Code = @code", null, dataParameters.ToArray());

            return (List<HolidayTypes>)list.Wrap();
        }

        /// <summary>
        /// The type's HLT_ICR value; 0 when there is no such type.
        /// </summary>
        public int CheckHolidayTypesByHLT_ICR(int HLT_Code)
        {
            HolidayTypes type = CheckHolidayTypesByCode(HLT_Code).FirstOrDefault();

            // A missing type and a stored HLT_ICR of 0 both return 0, so callers cannot tell the
            // two apart.
            return type != null ? type.data.HLT_ICR : 0;
        }

        /// <summary>
        /// Builds a new inner join from Holiday Types to Link_CMP2HLT on each call, so a type comes
        /// back only if it has a link row, and the where clause can then filter on LC2HLT_CMP_Code.
        /// </summary>
        private static List<JoinParameters> CompanyJoin()
        {
            List<JoinParameters> joinList = new List<JoinParameters>();
            joinList.Add(new JoinParameters(
                    "Holiday Types",
                    "HLT_Code",
                    "Link_CMP2HLT",
                    "LC2HLT_HLT_Code",
                    JoinParameters.JoinType.InnerJoin));
            return joinList;
        }
    }
}
