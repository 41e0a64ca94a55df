/*
 * Carries one row of absence balance figures, identified by an integer grid id, a type and a
 * description, with decimal amounts that callers fill in. RemainingLessRequested is the only
 * derived value, and CloneMe returns a copy.
 */
using System;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class HsaSummary
    {
        public HsaSummary()
        {
        }

        public HsaSummary(string type, int code, string description)
        {
            this.Type = type;
            this.GridID = code;
            this.Description = description;
        }

        public int GridID { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public decimal Allowed { get; set; }
        public decimal Adjust { get; set; }
        public decimal Entitlement { get; set; }
        public decimal CarriedOver { get; set; }
        public decimal Booked { get; set; }
        public decimal Taken { get; set; }
        public decimal Requested { get; set; }
        public decimal Remaining { get; set; }
        /// <summary>
        /// Computed on every read, so it follows later changes to either field; for example,
        /// Remaining 10 and Requested 2.5 give 7.5.
        /// </summary>
        public decimal RemainingLessRequested { get { return this.Remaining - this.Requested; } }
        public decimal RemainingX { get; set; }
        public bool IsHoursMinutes { get; set; }
        public string DisplayDescription { get; set; }
        public bool AllowNegative { get; set; }

        public string TypeCode { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every member is a value type or a string, so
        /// the copy shares no mutable state.
        /// </summary>
        internal HsaSummary CloneMe()
        {
            return (HsaSummary)this.MemberwiseClone();
        }
    }
}
