/*
 * Maps the Flexitime table, keyed by FLX_Id, and links it to the Flexitime entity type. Each row
 * holds an employee's values for a period: contracted, manual, minimum, maximum, carried and
 * current. The constructor makes sure the carried and current values start at 0, while the other
 * nullable values stay null.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("Flexitime")]
    [Entity(typeof(Flexitime))]
    public class FlexitimeDTO : BaseObject<FlexitimeDTO>, IFlexitimeDTO
    {
        [TableUniqueKey]
        [DataMapping("FLX_Id")]
        public int FLX_Id { get; set; }

        [DataMapping("FLX_Clock_No", true)]
        public int? FLX_Clock_No { get; set; }

        [DataMapping("FLX_Period_From", true)]
        public DateTime? FLX_Period_From { get; set; }

        [DataMapping("FLX_Period_To", true)]
        public DateTime? FLX_Period_To { get; set; }

        [DataMapping("FLX_Contracted", true)]
        public int? FLX_Contracted { get; set; }

        [DataMapping("FLX_Manual", true)]
        public int? FLX_Manual { get; set; }

        [DataMapping("FLX_Min", true)]
        public int? FLX_Min { get; set; }

        [DataMapping("FLX_Max", true)]
        public int? FLX_Max { get; set; }

        [DataMapping("FLX_Carried", true)]
        public int? FLX_Carried { get; set; }

        [DataMapping("FLX_Current", true)]
        public int? FLX_Current { get; set; }

        /// <summary>
        /// The base constructor runs first, and only afterwards are FLX_Carried and FLX_Current
        /// checked. Each is set to 0 only if it is still null at that point, so any value the base
        /// has already given it is kept.
        /// </summary>
        public FlexitimeDTO() :base()
        {
            // Without this, a new object would have FLX_Carried null. Arithmetic such as carried
            // plus current on int? would then give null instead of a number.
            if (this.FLX_Carried == null)
                this.FLX_Carried = 0;
                
            if (this.FLX_Current == null)
                this.FLX_Current = 0;
        }
    }
}
