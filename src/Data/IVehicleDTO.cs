/*
 * Read-write contract for a vehicle held by a clock number: make, model, registration, dates,
 * mileage and tax-related text values.
 */
namespace iTimeBusinessLayer.Data
{
    using System;
    
    public interface IVehicleDTO
    {
        Nullable<int> VEH_Clock_No { get; set; }
        string VEH_CO2 { get; set; }
        Nullable<System.DateTime> VEH_DateFrom { get; set; }
        Nullable<System.DateTime> VEH_DateReview { get; set; }
        Nullable<System.DateTime> VEH_DateTo { get; set; }
        /// <summary>
        /// Employee contribution is a nullable decimal, whereas CO2, both mileages and P11D below
        /// are held as strings rather than numbers.
        /// </summary>
        Nullable<decimal> VEH_EmployeeContribution { get; set; }
        /// <summary>
        /// Grade and Id are required ints.
        /// </summary>
        int VEH_Grade { get; set; }
        int VEH_Id { get; set; }
        string VEH_Make { get; set; }
        string VEH_MileageCurrent { get; set; }
        string VEH_MileageLease { get; set; }
        string VEH_Model { get; set; }
        string VEH_P11D { get; set; }
        string VEH_RegNo { get; set; }
    }
}
