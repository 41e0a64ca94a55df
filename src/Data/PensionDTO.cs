/*
 * Maps one row of the Pension table to the Pension business entity, holding a clock number, an
 * optional date range, a type string and four decimal amounts. Both constructors start those four
 * amounts at zero rather than null.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Pension")]
    [Entity(typeof(iTimeBusinessLayer.Business.Pension))]
    public class PensionDTO: welrobex.Common.Data.BaseObject<PensionDTO>, IPensionDTO
    {
        #region Instance constructor

        /// <summary>
        /// A new record starts with all four amounts at 0, while the dates, type and clock number
        /// stay null until set.
        /// </summary>
        public PensionDTO()
        {
            PEN_Employee = 0;
            PEN_Employer = 0;
            PEN_EmployeePercent = 0;
            PEN_EmployerPercent = 0;
        }

        /// <summary>
        /// Chaining to this() first applies the zeroed amounts, so new PensionDTO(5) has
        /// PEN_Clock_No 5 and all four amounts at 0.
        /// </summary>
        public PensionDTO(int clockNo) : this()
        {
            PEN_Clock_No = clockNo;
        }

        #endregion
        #region Properties
        /// <summary>
        /// PEN_Id is the one column in this class whose DataMapping second argument is false.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("PEN_Id", false)]
        public int PEN_Id { get; set; }
        [DataMapping("PEN_Clock_No", true)]
        public int? PEN_Clock_No { get; set; }
        [DataMapping("PEN_DateFrom", true)]
        public DateTime? PEN_DateFrom { get; set; }
        [DataMapping("PEN_DateTo", true)]
        public DateTime? PEN_DateTo { get; set; }
        [DataMapping("PEN_Type", true)]
        public string PEN_Type { get; set; }
        [DataMapping("PEN_Employee", true)]
        public decimal? PEN_Employee { get; set; }
        [DataMapping("PEN_Employer", true)]
        public decimal? PEN_Employer { get; set; }
        [DataMapping("PEN_EmployeePercent", true)]
        public decimal? PEN_EmployeePercent { get; set; }
        [DataMapping("PEN_EmployerPercent", true)]
        public decimal? PEN_EmployerPercent { get; set; }
        #endregion
    }
}
