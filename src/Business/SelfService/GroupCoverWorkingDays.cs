/*
 * Wraps a GroupCoverWorkingDaysDTO as an IEntity, holding a new empty DTO or the one given,
 * exposed through data.
 */
using iTimeBusinessLayer.Data.SelfService;

namespace iTimeBusinessLayer.Business.SelfService
{
    public class GroupCoverWorkingDays : IEntity<GroupCoverWorkingDaysDTO>
    {
        public GroupCoverWorkingDaysDTO data { get; set; }

        public GroupCoverWorkingDays()
        {
            data = new GroupCoverWorkingDaysDTO();
        }

        public GroupCoverWorkingDays(GroupCoverWorkingDaysDTO dto)
        {
            data = dto;
        }
    }
}
