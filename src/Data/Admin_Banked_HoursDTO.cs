using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - Admin_Banked_Hours

    /// <summary>
    /// This class is used to manipulate the data in Admin_Banked_Hours table
    /// </summary>
    [TableMapping("Admin_Banked_Hours")]
    [Entity(typeof(Admin_Banked_Hours))]
    public class Admin_Banked_HoursDTO : BaseKeyWrite<Admin_Banked_HoursDTO>, IAdmin_Banked_HoursDTO
    {
        #region Constructors

        /// <summary>
        /// Leaves every field at its type default: a null company code, which is also the unique
        /// key, so it must be set before a write.
        /// </summary>
        public Admin_Banked_HoursDTO()
        {
        }

        /// <summary>
        /// Builds the settings for one company with a zero health percentage and an end of year of
        /// "3112".
        /// </summary>
        public Admin_Banked_HoursDTO(string company)
            : this()
        {
            ABH_CMP_Code = company;
            ABH_HLT_Code = 0;
            // Stored as a four-character day-then-month string, so "3112" reads as 31 December.
            ABH_EndOfYear = "3112";
        }
        #endregion

        /// <summary>
        /// Gets or sets Admin_Banked_Hours company code
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ABH_CMP_Code")]
        public string ABH_CMP_Code { get; set; }

        /// <summary>
        /// Gets or sets Admin_Banked_Hours health percentage
        /// </summary>
        [DataMapping("ABH_HLT_Code")]
        public int ABH_HLT_Code { get; set; }

        /// <summary>
        /// Gets or sets Admin_Banked_Hours EndOfYear
        /// </summary>
        [DataMapping("ABH_EndOfYear")]
        public string ABH_EndOfYear { get; set; }
    }

    #endregion
}
