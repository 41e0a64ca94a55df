// ========================================================================
// TABLE - Terminals_Settings
// Description - This table consists of site and site includes for use with settings terminals
// ========================================================================

using welrobex.Common.Data.DataAttributes;
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    #region Generic Interface
    #endregion

    #region Concrete Interface
    #endregion

    #region Base Class - Main Query Grid Object
    #endregion

    #region Entity Class - Generated from the Design Screen
    /// <summary>
    /// Maps the Terminals_Settings table through BaseKeyWrite, with TSET_ID as its only unique key;
    /// the constructor gives the two other columns their starting values.
    /// </summary>
    [TableMappingAttribute("Terminals_Settings")]
    [Entity(typeof(Terminals_Settings))]
    public class Terminals_SettingsDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<Terminals_SettingsDTO>, ITerminals_SettingsDTO
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("TSET_ID", false, false)]
        public int TSET_ID { get; set; } 

        [DataMappingAttribute("TSET_Site_Code", true, false)]
        public int TSET_Site_Code { get; set; }

        /// <summary>
        /// A single Char, not a bool, so any character can be stored; the constructor starts it at
        /// 'Y', and nothing here rejects other values.
        /// </summary>
        [DataMappingAttribute("TSET_Include_Site_Code", true, false)]
        public Char TSET_Include_Site_Code { get; set; }

        /// <summary>
        /// Runs for every new instance, so a freshly built object carries TSET_Site_Code 2 and
        /// TSET_Include_Site_Code 'Y' until those properties are assigned; TSET_ID is left at 0.
        /// </summary>
        public Terminals_SettingsDTO()
        {
            TSET_Site_Code = 2;
            TSET_Include_Site_Code = 'Y';
        }
    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
