using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository {
	/// <summary>
	///  Repository helper class for strongly-typed access to manually absence paid types
	///  (named AbsencePaidRepository).
	/// </summary>
	public sealed class AbsencePaidRepository : IAbsencePaidRepository {

		#region "Private Fields"

		/// <summary>
		/// Mutex.
		/// </summary>
		private static object syncRoot = new Object();
		/// <summary>
		/// Singleton instance.
		/// </summary>
		private static volatile IAbsencePaidRepository instance;

		#endregion

		#region "Singleton"
		/// <summary>
		/// Default constructor.
		/// </summary>
		private AbsencePaidRepository() { }
		#endregion

		/// <summary>
		/// Get the singleton instance.
		/// </summary>
		public static IAbsencePaidRepository Instance {
			get {
				if (instance == null) {
					lock (syncRoot) {
						if (instance == null)
							instance = new AbsencePaidRepository();
					}
				}
				return instance;
			}
			set {
				instance = value;
			}
		}
		/// <summary>
		/// Get all Absence Paid types ordered by name.
		/// </summary>
		/// <returns>A List of Absence Paid types</returns>
	    public List<iTimeBusinessLayer.Business.AbsencePaid> GetListAllAbsencePaid() {

			// Sorts by name only. Rows with the same name come back in no fixed order.
			string orderBy = "ORDER BY ABP_Name ASC";

			return DataLayer.GetDataLayer.GetObjectList<AbsencePaidDTO>( null, null, orderBy, null, new DataParameter[] { } ).Wrap();
		}

		/// <summary>
		/// Get a list of AbsencePaid from a company code.
		/// </summary>
		/// <param name="CMP_Code">Company code to search on</param>
		/// <returns>A list of AbsencePaid</returns>
		public List<iTimeBusinessLayer.Business.AbsencePaid> FromCompanyCode(string CMP_Code) {

			// Trim throws when CMP_Code is null, so callers must pass a company code.
			return DataLayer.GetDataLayer.GetListUsingStoredProcedure<AbsencePaidDTO>("isys_ss_get_AbsencePaid_Types_by_Company", new DataParameter("CMP_Code", CMP_Code.Trim(), DataParameter.ParamDirection.Input)).Wrap();
		}

		/// <summary>
		/// Get an AbsencePaid from a code.
		/// </summary>
		/// <param name="code">Code to search on</param>
		/// <returns>An AbsencePaid</returns>
		public iTimeBusinessLayer.Business.AbsencePaid FromCode(int code) {

			// The parameter name carries '@', unlike the other parameters in this file. Each style
			// has to match what its stored procedure or query expects.
			return DataLayer.GetDataLayer.GetUsingStoredProcedure<AbsencePaidDTO>("isys_ss_get_AbsencePaid_Types_ByCode", new DataParameter( "@Code", code, DataParameter.ParamDirection.Input)).Wrap();
		}

        /// <summary>
        /// Checks to see if an absence paid name already exists.
        /// Primary keys are not included in the search.
        /// </summary>
        /// <param name="name">name</param>
        /// <returns>True if the absence paid name exists. FALSE if not.</returns>
        public bool CheckAbsencePaidNameExists(int code, string name) {

            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            // Excluding the row's own code lets a record be saved again with its current name
            // without counting as a duplicate.
            string predicate = "WHERE ABP_Code <> @code AND ABP_Name = @name";

            if (DataLayer.GetDataLayer.GetCount<AbsencePaidDTO>(null, predicate, null, parameters.ToArray()) == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Checks to see if an absence paid grid id already exists.
        /// Primary keys are not included in the search.
        /// </summary>
        /// <param name="code">code</param>
        /// <param name="gridId">gridId</param>
        /// <returns>True if the absence paid grid id exists. FALSE if not.</returns>
        public bool CheckAbsencePaidGridIdExists(int code, int? gridId) {

            // A null grid id never counts as a clash, so several rows may leave it empty.
            if (gridId == null)
                return false;

            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("gridId", gridId, DataParameter.ParamDirection.Input));

            // The same self-exclusion rule applies as in the name check.
            string predicate = "WHERE ABP_Code <> @code AND ABP_Grid_Id = @gridId";

            if (DataLayer.GetDataLayer.GetCount<AbsencePaidDTO>(null, predicate, null, parameters.ToArray()) == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Get a list of absence paids by company [code]. Optional excludeRequestHoliday flag
        /// </summary>
        /// <param name="company"></param>
        /// <param name="excludeRequestHoliday"></param>
        /// <returns></returns>
        public List<iTimeBusinessLayer.Business.AbsencePaid> GetListAllAbsencePaidForCompany(string company, bool excludeRequestHoliday) {

			//join structure
			List<JoinParameters> joins = new List<JoinParameters>();
			// A full outer join is used, but the company filter in the predicate drops rows with
			// no company link.
			joins.Add(new JoinParameters("Absence Paid", "ABP_Code", "Link_CMP2ABP", "LC2ABP_ABP_Code", JoinParameters.JoinType.FULL_OUTER_JOIN));

			//parameters
			List<DataParameter> parameters = new List<DataParameter>();
			parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

			//predicate and order by
			string predicate = "WHERE ABP_Name <> '' AND LC2ABP_CMP_Code = @company";
				
			// Exclusion is by exact name, so it depends on that absence type keeping the stored
			// name 'REQUEST HOLIDAY'.
			if (excludeRequestHoliday)
				predicate += " AND ABP_Name <> 'REQUEST HOLIDAY'";

			// ORDER BY is appended to the predicate, so any further filter must be added before
			// this line.
			predicate += " ORDER BY ABP_Name ASC";

			//return
			return DataLayer.GetDataLayer.GetObjectListJoin<AbsencePaidDTO>(null, null, predicate, joins, null, parameters.ToArray()).Wrap();
		}

		/// <summary>
		/// Get a list of absence paids by company [code]. Optional apportion and toil flags.
		/// </summary>
		/// <param name="company"></param>
		/// <returns></returns>
		public List<iTimeBusinessLayer.Business.AbsencePaid> GetListAllAbsencePaidForCompanyAndApportionToil(string company, bool apportion, bool toil) {

			//join structure
			List<JoinParameters> joins = new List<JoinParameters>();
			joins.Add(new JoinParameters("Absence Paid", "ABP_Code", "Link_CMP2ABP", "LC2ABP_ABP_Code", JoinParameters.JoinType.FULL_OUTER_JOIN));

			//parameters
			List<DataParameter> parameters = new List<DataParameter>();
			parameters.Add(new DataParameter("company", company, DataParameter.ParamDirection.Input));

			//predicate and order by
			string predicate = "WHERE LC2ABP_CMP_Code = @company " +
									(apportion ? "AND ABP_Apportion > 0 " : "") +
									(toil ? "AND ABP_TOIL = 1 " : "") +
									"ORDER BY ABP_Name ASC";

			//return
			return DataLayer.GetDataLayer.GetObjectListJoin<AbsencePaidDTO>(null, null, predicate, joins, null, parameters.ToArray()).Wrap();
		}

	}

}
