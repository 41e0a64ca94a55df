using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Implements the ITemplatesRepository interface and exposes the amethods of the repository
    /// </summary>
    public sealed class TemplatesRepository : ITemplatesRepository
    {
        /// <summary>
        /// Volatile so a thread that skips the lock at the outer null check never sees a reference
        /// to a half-constructed repository.
        /// </summary>
        private static volatile ITemplatesRepository instance;

        private static object syncRoot = new object();

        // The private constructor is only accessible within the same class.
        // No other code can use it, and therefore no other instance can be created than the instance created above.
        private TemplatesRepository()
        {
        }

        /// <summary>
        /// The get property for the instance of TemplatesRepository
        /// </summary>
        public static ITemplatesRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second null check inside the lock stops two threads that both passed
                        // the first check from each creating an instance.
                        if (instance == null)
                        {
                            instance = new TemplatesRepository();
                        }
                    }
                }

                return instance;
            }

            // This has been added to implement mock repository in TemplatesRepositoryTests.cs. Do not remove
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Gets the list all templates.
        /// </summary>
        /// <returns>List Templates.</returns>
        public List<Templates> GetListAllTemplates()
        {
            var pars = new List<DataParameter>();
            // The clause has no WHERE, so every template is returned, sorted by description.
            string where = "ORDER BY TEM_Description ASC";
            return DataLayer.GetDataLayer.GetObjectList<TemplatesDTO>(null, null, where, null, pars.ToArray()).Wrap<Templates, TemplatesDTO>();
        }


        /// <summary>
        /// Gets the list user templates.
        /// </summary>
        /// <returns>List Templates.</returns>
        public List<Templates> GetListUserTemplates()
        {
            var pars = new List<DataParameter>();
            // The user name is read on each call, so the result follows whoever is the current
            // user at that moment.
            pars.Add(new DataParameter("userName", iTimeSettingsHelper.GetiTimeUserName(), DataParameter.ParamDirection.Input));
            // Only templates linked to at least one company the function returns for this user are
            // included; IN yields each template once even when several of the user's companies
            // link to it.
            string where = " WHERE TEM_Id IN (SELECT LC2TEM_TEM_ID FROM Link_CMP2TEM INNER JOIN dbo.welrobex_UserCompanies(@userName) ON CMP_Code = LC2TEM_CMP_Code) ORDER BY TEM_Description ASC";
            return DataLayer.GetDataLayer.GetObjectList<TemplatesDTO>(null, null, where, null, pars.ToArray()).Wrap<Templates, TemplatesDTO>();
        }

        /// <summary>
        /// Check the templates name name exists.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckTemplatesNameExists(int id, string name)
        {
            List<DataParameter> pars = new List<DataParameter>
            {
                new DataParameter("id", id, DataParameter.ParamDirection.Input),
                new DataParameter("name", name, DataParameter.ParamDirection.Input)
            };

            // Excluding the template's own id lets an edit keep its current name; for a new
            // template pass an id no row has, so every row with that name counts.
            string where = "WHERE TEM_Id <> @id AND TEM_Description = @name";
            if (DataLayer.GetDataLayer.GetCount<TemplatesDTO>(null, where, null, pars.ToArray()) > 0)
            {
                return true;
            }

            return false;
        }
    }
}
