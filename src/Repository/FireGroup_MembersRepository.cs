using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The member doors (terminals) of each fire group.
    /// </summary>
    public sealed class FireGroup_MembersRepository : IFireGroup_MembersRepository
    {
        private static volatile IFireGroup_MembersRepository instance;
        private static object syncRoot = new Object();

        private FireGroup_MembersRepository() { }

        public static IFireGroup_MembersRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new FireGroup_MembersRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Makes the list the group's members: each tuple is a terminal key with its trigger doors
        /// and trigger reports flags ("Y" or "N"). Members left out of the list are removed, the
        /// others are added or changed; an empty list leaves the group without members.
        /// </summary>
        public void FireGroup_MembersBatchAddEditDelete(int ID, List<Tuple<int, string, string>> list)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("id", ID));
            string sqlstatement = "DELETE FROM FireGroup_Members WHERE FGM_FGD_Id = @id;";
            int counter = 0;

            // Each member gets numbered parameters so every insert binds its own values.
            foreach (Tuple<int, string, string> entry in list)
            {
                counter++;
                dataparams.Add(new DataParameter("key" + counter, entry.Item1));
                dataparams.Add(new DataParameter("doors" + counter, entry.Item2));
                dataparams.Add(new DataParameter("reports" + counter, entry.Item3));
                sqlstatement += "INSERT INTO FireGroup_Members (FGM_FGD_Id, FGM_TER_Key, FGM_Trigger_Doors, FGM_Trigger_Reports) VALUES (@id, @key" + counter +
                    ", @doors" + counter + ", @reports" + counter + ");";
            }

            GetDataLayer.ExecuteRawQuery(sqlstatement, dataparams.ToArray());
        }

        /// <summary>
        /// Removes every member of the group, for example when the group is deleted.
        /// </summary>
        public void DeleteAllForFireGroupID(int ID)
        {
            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("id", ID));

            GetDataLayer.ExecuteRawQuery("DELETE FROM FireGroup_Members WHERE FGM_FGD_Id = @id", dataparams.ToArray());
        }
    }
}
