using System;
using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - Absentee Status

    /// <summary>
    /// This class is used to manipulate the data in Absentee Status table
    /// </summary>
    [TableMapping("Absentee Status")]
    [Entity(typeof (AbsenteeStatus))]
    public class AbsenteeStatusDTO : BaseObject<AbsenteeStatusDTO>, IAbsenteeStatusDTO
    {
        /// <summary>
        /// Gets or sets Absentee Id
        /// </summary>
        [TableUniqueKey]
        [DataMapping("AST_Id", false, false)]
        public int AST_Id { get; set; }

        /// <summary>
        /// Gets or sets Absentee Absence Type Id
        /// </summary>
        [DataMapping("AST_ABR_Id")]
        public int AST_ABR_Id { get; set; }

        /// <summary>
        /// Gets or sets Absentee Payroll Number
        /// </summary>
        [DataMapping("AST_Clock_No")]
        public int AST_Clock_No { get; set; }

        /// <summary>
        /// Gets or sets Absentee Date
        /// </summary>
        [DataMapping("AST_Shift_Date")]
        public DateTime AST_Shift_Date { get; set; }

        /// <summary>
        /// Gets or sets Absentee Absence Days 
        /// </summary>
        [DataMapping("AST_Days")]
        public decimal AST_Days { get; set; }

        /// <summary>
        /// Gets or sets Absentee Absence Time
        /// </summary>
        [DataMapping("AST_Time")]
        public int AST_Time { get; set; }

        /// <summary>
        /// Gets or sets Absentee Absence Type Days
        /// </summary>
        [DataMapping("AST_ABR_Days")]
        public decimal AST_ABR_Days { get; set; }

        /// <summary>
        /// Gets or sets Absentee Absence Type Time
        /// </summary>
        [DataMapping("AST_ABR_Time")]
        public int AST_ABR_Time { get; set; }
    }

    #endregion
}
