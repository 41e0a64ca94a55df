/*
 * Declares GroupCover access: validation rows by level, code and booking date, one instance by
 * GPC_Id, a group check by clock, shift date and code, and group names.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.Business.SelfService;
    using System;
    using System.Collections.Generic;
    
    public interface IGroupCoverRepository
    {
        List<GroupCover> GetForValidation(string level, string levelCode, DateTime bookingDate);
        GroupCover GetInstance(int GPC_Id);
        GroupCover CheckGroupId(int clockNo, DateTime shiftDate, string shiftCode);
        /// <summary>
        /// The finish date comes before the start date, after a long GPC_Type, so swapped dates
        /// still compile.
        /// </summary>
        List<GroupCover> GetGroupNames(string GPC_Level, string GPC_Level_Code, long GPC_Type, DateTime m_dateFinish, DateTime m_DateStart);
    }
}
