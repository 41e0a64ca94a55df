/*
 * Maintains the links between terminal groups and terminals in Link_TEG2TER, where each row pairs
 * one LT2T_TEG_Code with one LT2T_TER_Code. Add saves a single pair, and DeleteByTerminalGroupCode
 * removes every pair of a group. The two list methods read the pairs from either side, by group or
 * by terminal, and wrap each DTO row in a Link_TEG2TER business object. A group's membership can
 * be rebuilt by deleting by group code and then adding each terminal again.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{

    public sealed class Link_TEG2TERRepository : ILink_TEG2TERRepository
    {
        /// <summary>
        /// Shared instance handed out by Instance; it is volatile so the unlocked null check reads
        /// a completed object.
        /// </summary>
        private static volatile ILink_TEG2TERRepository instance;
        private static object syncRoot = new Object();

        private Link_TEG2TERRepository() { }

        public static ILink_TEG2TERRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Link_TEG2TERRepository();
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
        /// Saves one pair without looking for an identical stored pair, so calling it twice with
        /// the same codes asks the data layer for two saves.
        /// </summary>
        public void Add(string terminalGroupCode, string terminalCode)
        {
            Business.Link_TEG2TER m = new Business.Link_TEG2TER();

            m.data.LT2T_TEG_Code = terminalGroupCode;
            m.data.LT2T_TER_Code = terminalCode;
            m.data.Save();
        }

        public void DeleteByTerminalGroupCode(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();

            parameters.Add(new DataParameter("code", code));

            String whereClause = "WHERE LT2T_TEG_Code = @code";
            // Removes all link rows for the group in one delete; the terminals themselves are
            // untouched.
            DataLayer.GetDataLayer.DeleteObject<Link_TEG2TERDTO>(null, null, null, whereClause, null, parameters.ToArray());

        }

        /// <summary>
        /// Gets the list all link_ t e g2 t e rby terminal group.
        /// </summary>
        /// <param name="terminalGroupCode">The terminal group code.</param>
        /// <returns></returns>
        public List<Business.Link_TEG2TER> GetListAllLink_TEG2TERByTerminalGroup(string terminalGroupCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", terminalGroupCode));

            String whereClause = "WHERE LT2T_TEG_Code = @code";

            // Function to return List<Link_TEG2TER> by encapsulating Link_TEG2TERDTO
            Func<List<Link_TEG2TERDTO>, List<Link_TEG2TER>> wrap =
                obj => obj.Wrap(Link_TEG2TERDTO => new Link_TEG2TER(Link_TEG2TERDTO));

            return wrap(DataLayer.GetDataLayer.GetObjectList<Link_TEG2TERDTO>(null, null, whereClause, null, parameters.ToArray()));
        }

        /// <summary>
        /// Same shape as the group read but filtered on the terminal column, giving every group a
        /// terminal belongs to.
        /// </summary>
        public List<Business.Link_TEG2TER> GetListAllLink_TEG2TERByTerminalCode(string terminalCode)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", terminalCode));

            String whereClause = "WHERE LT2T_TER_Code = @code";

            // Function to return List<Link_TEG2TER> by encapsulating Link_TEG2TERDTO
            Func<List<Link_TEG2TERDTO>, List<Link_TEG2TER>> wrap =
                obj => obj.Wrap(Link_TEG2TERDTO => new Link_TEG2TER(Link_TEG2TERDTO));

            return wrap(DataLayer.GetDataLayer.GetObjectList<Link_TEG2TERDTO>(null, null, whereClause, null, parameters.ToArray()));         
        }
    }
}
