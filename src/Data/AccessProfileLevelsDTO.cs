using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - Access_Profile_Levels

    /// <summary>
    /// This class is used to manipulate the data in Access_Profile_Levels table
    /// </summary>
    [TableMapping("Access_Profile_Levels")]
    [Entity(typeof(AccessProfileLevels))]
    public class AccessProfileLevelsDTO : BaseObject<AccessProfileLevelsDTO>, IAccessProfileLevelsDTO
    {
        #region Constructors

        /// <summary>
        /// New levels start active ('Y'), so a row added without setting the flag is live; set
        /// APL_Active to another value explicitly to create an inactive level.
        /// </summary>
        public AccessProfileLevelsDTO()
        {
            APL_Active = 'Y';
        }

        /// <summary>
        /// Binds the level to its parent access profile by code; the chained default constructor
        /// still runs first, so the level is also active.
        /// </summary>
        public AccessProfileLevelsDTO(string parentKey)
            : this()
        {
            // The parent key is stored as given, with no check that it is non-null or names an
            // existing profile.
            APL_ACP_Code = parentKey;
        }

        #endregion

        /// <summary>
        /// Gets or sets Access_Profile_Level Id
        /// </summary>
        [TableUniqueKey]
        [DataMapping("APL_Id", false, false)]
        public int APL_Id { get; set; }

        /// <summary>
        /// Gets or sets Access Profile Code
        /// </summary>
        [DataMapping("APL_ACP_Code")]
        public string APL_ACP_Code { get; set; }

        /// <summary>
        /// Gets or sets Access Level Code
        /// </summary>
        [DataMapping("APL_ACS_Code")]
        public string APL_ACS_Code { get; set; }

        /// <summary>
        /// Gets or sets Access Profile Status
        /// </summary>
        [DataMapping("APL_Active")]
        public char APL_Active { get; set; }
    }

    #endregion
}
