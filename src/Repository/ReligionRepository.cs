using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton lookup for religions; the setter lets callers replace the instance.
    /// </summary>
    public sealed class ReligionRepository : IReligionRepository
    {
        private static volatile IReligionRepository instance;
        private static object syncRoot = new object();

        private ReligionRepository() { }

        public static IReligionRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ReligionRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// True when a religion other than the one with this id already has the name, so editing a
        /// religion without renaming it passes.
        /// </summary>
        public bool CheckReligionNameExists(int id, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("id", id));
            parameters.Add(new DataParameter("name", name));

            string whereClause = "WHERE REL_Id <> @id AND REL_Description = @name";
            return DataLayer.GetDataLayer.GetCount<ReligionDTO>(null, whereClause, null, parameters.ToArray()) != 0;
        }

        /// <summary>
        /// Every religion, sorted by name, whatever company it is linked to.
        /// </summary>
        public List<Religion> GetListAllReligion()
        {
            string orderClause = "ORDER BY REL_Description ASC";
            return DataLayer.GetDataLayer.GetObjectList<ReligionDTO>(null, null, orderClause, null).Wrap<Religion>();
        }
    }
}
