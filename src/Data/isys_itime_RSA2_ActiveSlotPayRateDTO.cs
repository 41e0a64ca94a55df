// ========================================================================
// Proc Param - spl_it5_isys_itime_RSA2_ActiveSlotPayRate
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

    #region Base Class - Multi Tables Generic object
    #endregion

    #region Entity Class - Generated from the Design Screen
    /// <summary>
    /// Holds a single PRA_Rate_1 value linked to the isys_itime_RSA2_ActiveSlotPayRate entity type,
    /// with no base class or table mapping. The rate is a non-nullable decimal, so an unfilled
    /// instance reads 0m, which cannot be told apart from a real zero rate, and decimal keeps a
    /// value such as 12.345 exact where double would not.
    /// </summary>
    [Entity(typeof(isys_itime_RSA2_ActiveSlotPayRate))]
    public class isys_itime_RSA2_ActiveSlotPayRateDTO : Iisys_itime_RSA2_ActiveSlotPayRateDTO 
    {
        // Define FIELD properties
        [DataMappingAttribute("PRA_Rate_1", true, false)]
        public decimal PRA_Rate_1 { get; set; }
    }
    #endregion

    #region Proc Param Class Object - use function spl_it5_isys_itime_RSA2_ActiveSlotPayRateParams
    #endregion
}
