using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository {
	/// <summary>
	///  Repository helper class for strongly-typed access to access profile levels data
	///  (named AccessProfileLevelsRepository).
	/// </summary>
	public sealed class AccessProfileLevelsRepository : IAccessProfileLevelsRepository {

		#region "Private Fields"

		/// <summary>
		/// Mutex.
		/// </summary>
		private static object syncRoot = new Object();
		/// <summary>
		/// Singleton instance.
		/// </summary>
		private static volatile IAccessProfileLevelsRepository instance;

		#endregion

		#region "Singleton"
		/// <summary>
		/// Default constructor.
		/// </summary>
		private AccessProfileLevelsRepository() { }
		#endregion

		/// <summary>
		/// Get the singleton instance.
		/// </summary>
		public static IAccessProfileLevelsRepository Instance {
			get {
				if (instance == null) {
					lock (syncRoot) {
						if (instance == null)
							instance = new AccessProfileLevelsRepository();
					}
				}
				return instance;
			}
			set {
				instance = value;
			}
		}
		/// <summary>
		/// Get the access profile levels by assigned access profile code.
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public List<iTimeBusinessLayer.Business.AccessProfileLevels> GetListAccessProfileLevelsByAccessProfile(string code) {

			List<DataParameter> parameters = new List<DataParameter>();
			parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

			// Levels come back in id order, so callers can rely on a stable sequence.
			string predicate = "WHERE APL_ACP_Code = @code ORDER BY APL_Id ASC";

			return DataLayer.GetDataLayer.GetObjectList<AccessProfileLevelsDTO>(null, null, predicate, null, parameters.ToArray()).Wrap();
		}
		/// <summary>
		/// Update access profile levels code.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="code"></param>
		public void UpdateAccessProfileLevelsCode(string key, string code) {

			List<DataParameter> parameters = new List<DataParameter>();
			parameters.Add(new DataParameter("key", key, DataParameter.ParamDirection.Input));
			parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

			// Moves every level from the old profile code to the new one. If no row has the old
			// code, nothing changes.
			string query = "UPDATE [Access_Profile_Levels] SET APL_ACP_Code = @code WHERE APL_ACP_Code = @key";

			DataLayer.GetDataLayer.ExecuteRawQuery(query, parameters.ToArray());

		}

	}
}
