using System;
using System.Data.Common;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - AccessProfiles

    /// <summary>
    /// This class is used to manipulate the data in AccessProfiles table
    /// </summary>
    [TableMapping("Access_Profiles")]
    [Entity(typeof(AccessProfiles))]
    public class AccessProfilesDTO : BaseKeyWrite<AccessProfilesDTO>, IAccessProfilesDTO
    {
        /// <summary>
        /// Gets or sets Access Profile Code
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ACP_Code")]
        public String ACP_Code { get; set; }

        /// <summary>
        /// Gets or sets Access Profile Name
        /// </summary>
        [DataMapping("ACP_Name")]
        public String ACP_Name { get; set; }
    }
    #endregion
}
