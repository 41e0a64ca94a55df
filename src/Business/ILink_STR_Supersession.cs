using iTimeBusinessLayer.Data;
using System.Linq.Expressions;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Interface: Starter group type to Supersede group type link
    /// </summary>
    public interface ILink_STR_Supersession
    {
        /// <summary>
        /// Same shape as IEntity of Link_STR_SupersessionDTO but declared separately, so the two
        /// are not interchangeable.
        /// </summary>
        Link_STR_SupersessionDTO data
        {
            get; set;
        }
    }
}
