// ========================================================================
// TABLE - Employees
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
    /// Maps each Employees row onto one instance, tied to the EmployeesCore business type through
    /// the Entity attribute. No property here carries TableUniqueKeyAttribute, unlike
    /// MobileNumbersDTO or Terminals_SettingsDTO, and every column uses the same (true, false)
    /// mapping flags, so no member of this class is marked as a row key.
    /// </summary>
    [TableMappingAttribute("Employees")]
    [Entity(typeof(EmployeesCore))]
    public class EmployeesCoreDTO : welrobex.Common.Data.BaseObject<EmployeesCoreDTO>, IEmployeesCoreDTO
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
        [DataMappingAttribute("EMP_ClockNumber", true, false)]
        public int EMP_ClockNumber { get; set; } 

        /// <summary>
        /// EMP_ClockNumber above is a non-nullable int, so an instance never assigned reads 0. The
        /// payroll number, employee number and both badge ids below are strings, so these columns
        /// can hold null or empty text while the clock number cannot.
        /// </summary>
        [DataMappingAttribute("EMP_Payroll_No", true, false)]
        public string EMP_Payroll_No { get; set; } 

        [DataMappingAttribute("EMP_Number", true, false)]
        public string EMP_Number { get; set; } 

        [DataMappingAttribute("EMP_Badge_Id", true, false)]
        public string EMP_Badge_Id { get; set; } 
		
        /// <summary>
        /// A second badge id column sits beside EMP_Badge_Id; the two are separate properties, and
        /// nothing here keeps them distinct or requires one when the other is set.
        /// </summary>
        [DataMappingAttribute("EMP_Badge_Id2", true, false)]
        public string EMP_Badge_Id2 { get; set; } 

        [DataMappingAttribute("EMP_Title", true, false)]
        public string EMP_Title { get; set; } 
		
        [DataMappingAttribute("EMP_Forename", true, false)]
        public string EMP_Forename { get; set; } 

        [DataMappingAttribute("EMP_Surname", true, false)]
        public string EMP_Surname { get; set; } 

        [DataMappingAttribute("EMP_ROT_Code", true, false)]
        public string EMP_ROT_Code { get; set; } 

        /// <summary>
        /// Nullable, so an employee row with no EMP_Left_Date can hold null instead of
        /// DateTime.MinValue, and HasValue tells the two cases apart.
        /// </summary>
        [DataMappingAttribute("EMP_Left_Date", true, false)]
        public DateTime? EMP_Left_Date { get; set; }

        /// <summary>
        /// EMP_CC_Code, EMP_CMP_Code, EMP_DEP_Code and EMP_SUB_DEP_Code are all strings; CMP_Code
        /// and DEP_Code in it5_CompanyList_AllDTO are strings too, so values compare without
        /// conversion.
        /// </summary>
        [DataMappingAttribute("EMP_CC_Code", true, false)]
        public string EMP_CC_Code { get; set; }

        [DataMappingAttribute("EMP_CMP_Code", true, false)]
        public string EMP_CMP_Code { get; set; }

        [DataMappingAttribute("EMP_DEP_Code", true, false)]
        public string EMP_DEP_Code { get; set; }

        [DataMappingAttribute("EMP_SUB_DEP_Code", true, false)]
        public string EMP_SUB_DEP_Code { get; set; }
    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
