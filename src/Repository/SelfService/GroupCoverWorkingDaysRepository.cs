/*
 * Looks up the cover working-day rows for one group through the shared data layer and returns them
 * as business objects. One lazily created repository instance serves all callers, and the setter
 * lets another implementation take its place.
 */
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Data.SelfService;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository.SelfService
{
    public sealed class GroupCoverWorkingDaysRepository : IGroupCoverWorkingDaysRepository
    {
        /// <summary>
        /// Marked volatile so that a thread passing the unlocked null check sees a fully published
        /// instance.
        /// </summary>
        private static volatile IGroupCoverWorkingDaysRepository instance;
        private static object syncRoot = new Object();

        private GroupCoverWorkingDaysRepository() { }

        public static IGroupCoverWorkingDaysRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new GroupCoverWorkingDaysRepository();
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
        /// The only filter is the GCW_GPC_Id input parameter bound to groupId. Wrap turns the DTO
        /// list into the business list.
        /// </summary>
        public List<GroupCoverWorkingDays> GetForGroup(int groupId) => DataLayer.GetDataLayer.GetObjectList<GroupCoverWorkingDaysDTO>(null, null, null, null, new welrobex.Common.Data.DataParameter[] {
            new welrobex.Common.Data.DataParameter("GCW_GPC_Id", groupId, welrobex.Common.Data.DataParameter.ParamDirection.Input)
        }).Wrap();
    }
}
