/*
 * Serves exceptional item groups through one shared repository instance. It offers a
 * name-uniqueness check that ignores a given id, and a full list of groups sorted by name.
 */
using System.Collections.Generic;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
	public sealed class Exceptional_Item_GroupsRepository : IExceptional_Item_GroupsRepository
	{
		#region Multiton Pattern

		private static object syncRoot = new object();
		private static volatile IExceptional_Item_GroupsRepository instance;

		/// <summary>
		/// Constructor
		/// </summary>
		private Exceptional_Item_GroupsRepository()
		{
		}

		/// <summary>
		/// The instance is created lazily with the same double-checked locking as the other
		/// repositories. The setter swaps the instance without taking the lock.
		/// </summary>
		public static IExceptional_Item_GroupsRepository Instance
		{
			get
			{
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new Exceptional_Item_GroupsRepository();
					}
				}
				return instance;
			}

			set => instance = value;
		}

		#endregion

		/// <summary>
		/// Checks if Exceptional ItemGroup Name Exists.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public bool CheckExceptional_Item_GroupsNameExists(int id, string name)
		{
			List<DataParameter> parameters = new List<DataParameter>();

			parameters.Add(new DataParameter("id", id));
			parameters.Add(new DataParameter("name", name));

			// The row with the given id is excluded, so a group's own name does not count against
			// it. For example, with id 5 and name Night, and rows 5 and 7 both named Night, only
			// row 7 is counted: count is 1 and the method returns true.
			string filter = "WHERE EIG_ID <> @id AND EIG_Name = @name";

			int count = welrobex.Common.Data.DataLayer.GetDataLayer.GetCount<iTimeBusinessLayer.Data.Exceptional_Item_GroupsDTO>(null,
																														   filter,
																														   null,
																														   parameters.ToArray());

			if (count != 0)
			{
				return true;
			}

			return false;
		}

		public List<Exceptional_Item_Groups> GetListExceptional_Item_GroupsAll()
		{
			// There is no WHERE clause, so every group is returned, in ascending order of name.
			string filter = $"ORDER BY EIG_Name ASC";

			return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<iTimeBusinessLayer.Data.Exceptional_Item_GroupsDTO>(null,
																															 null,
																															 filter,
																															 null).Wrap();
		}
	}
}
