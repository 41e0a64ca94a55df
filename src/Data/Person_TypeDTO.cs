// ========================================================================
// TABLE - Person_Type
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
    /// Maps the Person_Type table as a lookup of an integer PET_Id key and a string description.
    /// Like P2P_Authentication_HistoryDTO, it declares no IData interface beside its BaseObject
    /// base.
    /// </summary>
    [TableMappingAttribute("Person_Type")]
    [Entity(typeof(Person_Type))]
    public class Person_TypeDTO : welrobex.Common.Data.BaseObject<Person_TypeDTO>
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("PET_Id", false, false)]
        public int PET_Id { get; set; } 

        /// <summary>
        /// PET_Description is a plain string with no length or null rule in this class, so an empty
        /// or null description is held as-is; PET_Id above is the only key.
        /// </summary>
        [DataMappingAttribute("PET_Description", true, false)]
        public string PET_Description { get; set; } 

    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
