/*
 * Reads absence types through the shared data layer and wraps each DTO result into the business
 * type. Reads use either a stored procedure or a filter string that the data layer places after
 * its generated query. One lazily created instance is exposed through Instance. The duplicate
 * checks return true only when a row other than the one with the given code already holds the
 * value.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class AbsenceTypesRepository : IAbsenceTypesRepository
    {
        private AbsenceTypesRepository()
        {

        }

        /// <summary>
        /// Lock object guarding the first creation of the instance, so that concurrent first
        /// callers build only one repository.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Volatile so that a thread reading outside the lock sees the fully assigned reference.
        /// </summary>
        private static volatile IAbsenceTypesRepository instance;

        public static IAbsenceTypesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AbsenceTypesRepository();
                    }
                }
                return instance;
            }
            // Any caller may replace the instance; assigning null makes the next get build a new
            // repository.
            set
            {
                instance = value;
            }
        }
		
		/// <summary>
		/// The code is trimmed before it goes to the stored procedure, so ' C01 ' is sent as 'C01';
		/// a null code throws on Trim before any query runs.
		/// </summary>
		public List<AbsenceTypes> FromCompanyCode(String CMP_Code)
		{
			return DataLayer.GetDataLayer.GetListUsingStoredProcedure<AbsenceTypesDTO>("isys_ss_get_AbsenceUnpaid_Types_by_Company",
				 new DataParameter("@CMP_Code", CMP_Code.Trim())).Wrap();
		}
        public List<AbsenceTypes> GetListAllAbsenceTypes()
        {
            return DataLayer.GetDataLayer.GetObjectList<AbsenceTypesDTO>(null, null, "ORDER BY ABT_Name ASC").Wrap();
        }

        public AbsenceTypes FromCode(int Code)
        {
            return DataLayer.GetDataLayer.GetUsingStoredProcedure<AbsenceTypesDTO>("isys_ss_get_AbsenceUnpaid_Types_ByCode",
                new DataParameter("@Code", Code)).Wrap();
        }
        /// <summary>
        /// Skips the row with the given code so a record being saved does not clash with itself.
        /// With code 5 and name 'Sick', a row 7 named 'Sick' gives true, while a row 5 named 'Sick'
        /// alone gives false.
        /// </summary>
        public bool CheckAbsenceTypesNameExists(int code, string name)
        {
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code),
                new DataParameter("name", name)
            };

            const string condition = "WHERE ABT_Code <> @code AND ABT_Name = @name";
            if (DataLayer.GetDataLayer.GetCount<AbsenceTypesDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }
            return false;
        }
        public bool CheckAbsenceTypesGridIdExists(int code, int? gridId)
        {
            // A missing grid id can never clash, so no query is run and false is returned.
            if (!gridId.HasValue) { return false; }
            var dataParameters = new List<DataParameter>
            {
                new DataParameter("code", code),
                new DataParameter("gridId", gridId)
            };

            const string condition = "WHERE ABT_Code <> @code AND ABT_Grid_Id = @gridId";
            if (DataLayer.GetDataLayer.GetCount<AbsenceTypesDTO>(null, condition, null, dataParameters.ToArray()) > 0) { return true; }
            return false;
        }
        public List<AbsenceTypes> GetListAllAbsenceTypesForCompany(String company, Boolean excludeRequestHoliday)
        {
            var join = new List<JoinParameters>
            {
                new JoinParameters("Absence Types", "ABT_Code", "Link_CMP2ABT", "LC2ABT_ABT_Code", JoinParameters.JoinType.LeftJoin)
            };

            var parameters = new List<DataParameter>
            {
                new DataParameter("company", company)
            };

            // Rows with an empty name are dropped. Because the company test sits in WHERE,
            // left-joined types with no link row for this company are filtered out as well.
            string filters = "WHERE ABT_Name <> '' AND LC2ABT_CMP_Code = @company";
            if (excludeRequestHoliday)
            {
                filters = filters + " AND ABT_Name <> 'REQUEST HOLIDAY'";
            }
            // Ordering is appended last, after the optional clause, since the whole string is
            // passed as the filter.
            filters = filters + " ORDER BY ABT_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<AbsenceTypesDTO>(null, null, filters, join, parameters: parameters.ToArray()).Wrap();
        }
        public List<AbsenceTypes> GetListAllAbsenceTypesForCompanyAndApportionToil(String company, Boolean apportion, Boolean toil)
        {
            var join = new List<JoinParameters>
            {
                new JoinParameters("Absence Types", "ABT_Code", "Link_CMP2ABT", "LC2ABT_ABT_Code", JoinParameters.JoinType.LeftJoin)
            };

            var parameters = new List<DataParameter>
            {
                new DataParameter("company", company)
            };

            // Each optional clause ends with a space so the pieces join cleanly. With apportion
            // true and toil false this gives 'WHERE LC2ABT_CMP_Code = @company AND ABT_Apportion >
            // 0 ORDER BY ABT_Name ASC'.
            string filters = "WHERE LC2ABT_CMP_Code = @company "+
                                (apportion ? "AND ABT_Apportion > 0 " : "") +
                                (toil ? "AND ABT_TOIL = 1 " : "") +
                           "ORDER BY ABT_Name ASC";

            return DataLayer.GetDataLayer.GetObjectListJoin<AbsenceTypesDTO>(null, null, filters, join, parameters: parameters.ToArray()).Wrap();
        }

    }
}
