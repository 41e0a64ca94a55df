/*
 * Queries languages through the shared data layer: it checks whether a description is already
 * taken and lists every language sorted by description, wrapped as Language objects. The single
 * repository instance is created lazily by a double-checked lock in Instance and can be replaced
 * through its setter.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class LanguageRepository : ILanguageRepository
    {
        #region Singleton
        private static object _syncRoot = new object();
        private static volatile ILanguageRepository instance;
        private LanguageRepository() { }

        public static ILanguageRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new LanguageRepository();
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
        #endregion

        #region Queries
        /// <summary>
        /// True when a different language already uses this description. The own id is excluded
        /// so that an edit keeps its name.
        /// </summary>
        public bool CheckLanguageNameExists(int id, string name)
        {
            List<DataParameter> dataParameters = new List<DataParameter>();

            // Both values are bound as named input parameters rather than being concatenated into
            // the SQL.
            dataParameters.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            dataParameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));

            string whereSql = "WHERE LAN_Id <> @id AND LAN_Description = @name";
            // Any nonzero count returns true; for example, editing language 4 with its own
            // description counts only the other rows and returns false.
            if (DataLayer.GetDataLayer.GetCount<LanguageDTO>(null, whereSql, null, dataParameters.ToArray()) != 0) return true;
            return false;
        }

        /// <summary>
        /// Every language regardless of company links.
        /// </summary>
        public List<Language> GetListAllLanguage()
        {
            string whereSql = "ORDER BY LAN_Description ASC";
            // The where argument holds only the ORDER BY, and an empty parameter array is passed
            // because nothing is bound.
            return DataLayer.GetDataLayer.GetObjectList<LanguageDTO>(null, null, whereSql, null, new DataParameter[] { }).Wrap();
        }
        #endregion
    }
}
