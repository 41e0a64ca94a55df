/*
 * Holds the results of a flexitime calculation: a list of Flexitime objects, a current flag, and
 * scheduled, worked, adjust, balance and current figures as doubles. It is linked to the
 * Flexitime_Calculations entity type, but none of its properties carries a DataMapping or
 * TableUniqueKey attribute.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;
    using System.Collections.Generic;

    [TableMapping("Flexitime_Calculations")]
    [Entity(typeof(Flexitime_Calculations))]
    public class Flexitime_CalculationsDTO : BaseObject<Flexitime_CalculationsDTO>, IFlexitime_CalculationsDTO
    {
        /// <summary>
        /// The list has no initializer, so it is null until a caller assigns it.
        /// </summary>
        public List<Flexitime> FlexitimeList { get; set; }
        public bool IsCurrent { get; set; }
        public double Scheduled { get; set; }
        public double Worked { get; set; }
        public double Adjust { get; set; }
        public double Balance { get; set; }
        public double Current { get; set; }
    }
}
