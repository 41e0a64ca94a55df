/*
 * Maps one row of the Vehicle table to the Vehicle business entity, holding a clock number, a date
 * range, vehicle details kept as strings, a review date, a grade and an employee contribution.
 * Both constructors start the contribution at zero rather than null.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Vehicle")]
    [Entity(typeof(iTimeBusinessLayer.Business.Vehicle))]
    public class VehicleDTO: welrobex.Common.Data.BaseObject<VehicleDTO>, IVehicleDTO
    {
        #region Instance constructor

        /// <summary>
        /// Only the contribution gets a default; every other nullable column stays null and
        /// VEH_Grade is 0.
        /// </summary>
        public VehicleDTO()
        {
            VEH_EmployeeContribution = 0;
        }

        /// <summary>
        /// Chaining to this() keeps the zero contribution, so new VehicleDTO(7) has VEH_Clock_No 7
        /// and VEH_EmployeeContribution 0.
        /// </summary>
        public VehicleDTO(int clockNo) : this()
        {
            VEH_Clock_No = clockNo;
        }
        #endregion
        #region Properties
        [TableUniqueKey]
        [DataMapping("VEH_Id",false)]
        public int VEH_Id { get; set; }
        [DataMapping("VEH_Clock_No",true)]
        public int? VEH_Clock_No { get; set; }
        [DataMapping("VEH_DateFrom",true)]
        public DateTime? VEH_DateFrom { get; set; }
        [DataMapping("VEH_DateTo",true)]
        public DateTime? VEH_DateTo { get; set; }
        [DataMapping("VEH_Make",true)]
        public string VEH_Make { get; set; }
        [DataMapping("VEH_Model",true)]
        public string VEH_Model { get; set; }
        [DataMapping("VEH_RegNo",true)]
        public string VEH_RegNo { get; set; }
        /// <summary>
        /// P11D, CO2 and both mileage columns are strings, so this class neither parses nor checks
        /// them as numbers.
        /// </summary>
        [DataMapping("VEH_P11D",true)]
        public string VEH_P11D { get; set; }
        [DataMapping("VEH_CO2",true)]
        public string VEH_CO2 { get; set; }
        [DataMapping("VEH_MileageLease",true)]
        public string VEH_MileageLease { get; set; }
        [DataMapping("VEH_MileageCurrent",true)]
        public string VEH_MileageCurrent { get; set; }
        [DataMapping("VEH_DateReview",true)]
        public DateTime? VEH_DateReview { get; set; }
        /// <summary>
        /// VEH_Grade is a plain int, unlike the other numeric columns, so it can never hold null
        /// and is 0 unless set.
        /// </summary>
        [DataMapping("VEH_Grade",true)]
        public int VEH_Grade { get; set; }
        [DataMapping("VEH_EmployeeContribution",true)]
        public decimal? VEH_EmployeeContribution { get; set; }
        #endregion
    }
}
