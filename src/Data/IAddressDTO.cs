/*
 * Declares the address record contract: four address lines, six custom text slots, a postcode, a
 * clock number and a date range. ADR_Id is the only non-nullable integer, so an unset clock number
 * or date is null rather than zero or DateTime.MinValue.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Address data transfer object
    /// </summary>
    public interface IAddressDTO
    {
        String ADR_Address1 { get; set; }
        String ADR_Address2 { get; set; }
        String ADR_Address3 { get; set; }
        String ADR_Address4 { get; set; }
        Nullable<Int32> ADR_Clock_No { get; set; }
        String ADR_Custom1 { get; set; }
        String ADR_Custom2 { get; set; }
        String ADR_Custom3 { get; set; }
        String ADR_Custom4 { get; set; }
        String ADR_Custom5 { get; set; }
        String ADR_Custom6 { get; set; }
        Nullable<DateTime> ADR_DateFrom { get; set; }
        Nullable<DateTime> ADR_DateTo { get; set; }
        Int32 ADR_Id { get; set; }
        String ADR_Postcode { get; set; }
    }
}
