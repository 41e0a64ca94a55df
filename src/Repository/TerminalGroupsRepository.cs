using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Implements the ITerminalGroupsRepository interface and exposes the amethods of the repository
    /// </summary>
    public sealed class TerminalGroupsRepository : ITerminalGroupsRepository
    {
        /// <summary>
        /// Volatile so a thread that skips the lock at the outer null check never sees a reference
        /// to a half-constructed repository.
        /// </summary>
        private static volatile ITerminalGroupsRepository instance;

        private static object syncRoot = new object();

        // The private constructor is only accessible within the same class.
        // No other code can use it, and therefore no other instance can be created than the instance created above.
        private TerminalGroupsRepository()
        {
        }

        /// <summary>
        /// The get property for the instance of TerminalGroupsRepository
        /// </summary>
        public static ITerminalGroupsRepository Instance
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
                            instance = new TerminalGroupsRepository();
                        }
                    }
                }

                return instance;
            }

            // This has been added to implement mock repository in TerminalGroupsRepositoryTests.cs. Do not remove
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Gets the list all terminal groups.
        /// </summary>
        /// <returns>List TerminalGroups.</returns>
        public List<TerminalGroups> GetListAllTerminalGroups()
        {
            var pars = new List<DataParameter>();
            // The clause has no WHERE, so every terminal group is returned, sorted by code.
            string where = "ORDER BY TEG_Code ASC"; ;
            return DataLayer.GetDataLayer.GetObjectList<TerminalGroupsDTO>(null, null, where, null, pars.ToArray()).Wrap<TerminalGroups, TerminalGroupsDTO>();
        }

        /// <summary>
        /// Check the code terminal groups code exists.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public bool CheckTerminalGroupsCodeExists(string code)
        {
            List<DataParameter> pars = new List<DataParameter>
            {
                new DataParameter("code", code, DataParameter.ParamDirection.Input)
            };

            // No row is excluded here, so a group that already exists always finds its own code;
            // this suits checking a code before a new group is added.
            string where = "WHERE TEG_Code = @code";
            if (DataLayer.GetDataLayer.GetCount<TerminalGroupsDTO>(null, where, null, pars.ToArray()) > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Check the terminal groups name exists.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public bool CheckTerminalGroupsNameExists(string code, string name)
        {
            List<DataParameter> pars = new List<DataParameter>
            {
                new DataParameter("code", code, DataParameter.ParamDirection.Input),
                new DataParameter("name", name, DataParameter.ParamDirection.Input)
            };

            // The group with the given code is excluded so that an edit can keep its current name;
            // any other group with the same name makes this return true.
            string where = "WHERE TEG_Code <> @code AND TEG_Name = @name";
            // Only whether the count is above zero matters, so one or several matching groups give
            // the same result.
            if (DataLayer.GetDataLayer.GetCount<TerminalGroupsDTO>(null, where, null, pars.ToArray()) > 0)
            {
                return true;
            }

            return false;
        }
    }
}
