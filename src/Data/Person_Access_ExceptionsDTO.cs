/*
 * Holds one row of Person_Access_Exceptions: the person it belongs to, a type flag, access-level,
 * zone, terminal and schedule codes, a disabled flag, and an optional date range and schedule
 * link. Each property is bound to its column by a DataMapping attribute, and PAE_Id is the unique
 * key.
 */
using System.ComponentModel.DataAnnotations;
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Data
{
    #region Person_Access_ExceptionsDTO
    [TableMapping("Person_Access_Exceptions")]
    [Entity(typeof(Person_Access_Exceptions))]
    public class Person_Access_ExceptionsDTO : BaseObject<Person_Access_ExceptionsDTO>, IPerson_Access_ExceptionsDTO
    {
        [TableUniqueKey, DataMapping("PAE_Id", false)]
        public int PAE_Id { get; set; }
        [DataMapping("PAE_PER_Id")]
        public int PAE_PER_Id { get; set; }
        /// <summary>
        /// PAE_Type and PAE_IsDisabled are plain chars, so an instance that was never filled from a
        /// row holds '\0' in both.
        /// </summary>
        [DataMapping("PAE_Type")]
        public char PAE_Type { get; set; }
        [DataMapping("PAE_ACS_Code")]
        public string PAE_ACS_Code { get; set; }
        [DataMapping("PAE_ZON_Code")]
        public string PAE_ZON_Code { get; set; }
        [DataMapping("PAE_TER_Code")]
        public string PAE_TER_Code { get; set; }
        [DataMapping("PAE_SCH_Code")]
        public string  PAE_SCH_Code { get; set; }
        [DataMapping("PAE_IsDisabled")]
        public char  PAE_IsDisabled { get; set; }
        /// <summary>
        /// The start date, the expiry date and the PAS link are nullable, so an absent value reads
        /// as null rather than as a default date or 0.
        /// </summary>
        [DataMapping("PAE_StartDate")]
        public Nullable<DateTime> PAE_StartDate { get; set; }
        [DataMapping("PAE_ExpiryDate")]
        public Nullable<DateTime> PAE_ExpiryDate { get; set; }
        [DataMapping("PAE_PAS_Id")]
        public Nullable<int> PAE_PAS_Id { get; set; }

        public Person_Access_ExceptionsDTO()
            : base()
        {
        }
    }
    #endregion Person_Access_ExceptionsDTO
}
