// ========================================================================
// Proc Result - spl_it5_isys_itime_it5_CompanyList_All
// ========================================================================
using System;
using welrobex.Common.Data.DataAttributes;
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

    #region Base Class - Multi Tables Generic object
    #endregion

    #region Entity Class - Generated from the Design Screen
    /// <summary>
    /// Holds one procedure result row, with no base class or table mapping, that places ORG, CGR,
    /// CMP, DEP and SDP identifiers and names side by side, so each row carries all five levels at
    /// once.
    /// </summary>
    [Entity(typeof(it5_CompanyList_All))]
    public class it5_CompanyList_AllDTO : Iit5_CompanyList_AllDTO
    {
        // ========================================================================
        //	Define FIELD properties
        // ========================================================================
        [DataMappingAttribute("ORG_ID", true, false)]
        public int ORG_ID { get; set; }

        [DataMappingAttribute("ORG_Name", true, false)]
        public string ORG_Name { get; set; }

        /// <summary>
        /// CGR_ID is the only nullable id, int? beside the non-nullable ORG_ID, so a row with no
        /// CGR holds null here while ORG_ID reads 0 only when unset.
        /// </summary>
        [DataMappingAttribute("CGR_ID", true, false)]
        public int? CGR_ID { get; set; }

        [DataMappingAttribute("CGR_Name", true, false)]
        public string CGR_Name { get; set; }

        /// <summary>
        /// From CMP onward the identifiers are string codes rather than int ids; EmployeesCoreDTO
        /// holds EMP_CMP_Code and EMP_DEP_Code as strings too, so these compare as text.
        /// </summary>
        [DataMappingAttribute("CMP_Code", true, false)]
        public string CMP_Code { get; set; }

        [DataMappingAttribute("CMP_Name", true, false)]
        public string CMP_Name { get; set; }

        [DataMappingAttribute("DEP_Code", true, false)]
        public string DEP_Code { get; set; }

        [DataMappingAttribute("DEP_Name", true, false)]
        public string DEP_Name { get; set; }

        [DataMappingAttribute("SDP_Code", true, false)]
        public string SDP_Code { get; set; }

        [DataMappingAttribute("SDP_Name", true, false)]
        public string SDP_Name { get; set; }

        /// <summary>
        /// CMP_RsaAvailability is a non-nullable int, so an unset value reads 0, and no allowed
        /// values are defined in this class.
        /// </summary>
        [DataMappingAttribute("CMP_RsaAvailability", true, false)]
        public int CMP_RsaAvailability { get; set; }
    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
