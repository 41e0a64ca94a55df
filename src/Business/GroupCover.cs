using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

// GroupCoverDTO names its entity through the SelfService namespace only.
namespace iTimeBusinessLayer.Business.SelfService
{
    /// <summary>
    /// GroupCover class
    /// </summary>
    public class GroupCover : IEntity<GroupCoverDTO>
    {
        #region Constructors
        public GroupCover()
        {
            data = new GroupCoverDTO();
        }
        public GroupCover(GroupCoverDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public GroupCoverDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
