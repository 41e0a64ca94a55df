/*
 * Maps one row of the Clocking Records table, keyed on CLK_Id, onto properties through DataMapping
 * attributes, and links the row to the ClockingRecords entity through the Entity attribute.
 * Besides its own CLK_ columns it carries extra fields whose attributes name another table
 * (Activities, Jobs, Sequence List, Cost Centres, CLI Numbers, Terminals, Sequences), plus an
 * image field. The class holds only state; any behaviour beyond the properties comes from
 * BaseKeyWrite and the attribute-driven mapping.
 */
using System;
using System.Collections.Generic;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{
    #region Clocking Records

    [TableMapping("Clocking Records")]
    [Entity(typeof(ClockingRecords))]
    public class ClockingRecordsDTO : BaseKeyWrite<ClockingRecordsDTO>, IClockingRecordsDTO
    {
        /// <summary>
        /// The constructor only chains to the base, so every nullable property starts as null and
        /// CLK_Id starts at 0 until it is set.
        /// </summary>
        public ClockingRecordsDTO()
            : base()
        {
        }

        //Table Field Mappings
        [TableUniqueKey()]
        [DataMapping("CLK_Id", false)]
        public Int32 CLK_Id { get; set; }

        /// <summary>
        /// Every column after the key uses a nullable type (Int32?, DateTime?, char? or string), so
        /// each can be left empty; only CLK_Id is a plain Int32.
        /// </summary>
        [DataMapping("CLK_Clock_No", true)]
        public Int32? CLK_Clock_No { get; set; }

        [DataMapping("CLK_Shift_Date", true)]
        public DateTime? CLK_Shift_Date { get; set; }

        [DataMapping("CLK_WKD_Code", true)]
        public string CLK_WKD_Code { get; set; }

        [DataMapping("CLK_ACT_Code", true)]
        public string CLK_ACT_Code { get; set; }

        [DataMapping("CLK_CC_Code", true)]
        public string CLK_CC_Code { get; set; }

        [DataMapping("CLK_BRK_Code", true)]
        public Int32? CLK_BRK_Code { get; set; }

        [DataMapping("CLK_Type", true)]
        public string CLK_Type { get; set; }

        [DataMapping("CLK_Terminal", true)]
        public string CLK_Terminal { get; set; }

        /// <summary>
        /// CLK_Query and CLK_Processed are char? rather than bool, so each holds a single character
        /// or null rather than true or false.
        /// </summary>
        [DataMapping("CLK_Query", true)]
        public char? CLK_Query { get; set; }

        [DataMapping("CLK_Processed", true)]
        public char? CLK_Processed { get; set; }

        [DataMapping("CLK_Date", true)]
        public DateTime? CLK_Date { get; set; }

        [DataMapping("CLK_Time", true)]
        public DateTime? CLK_Time { get; set; }

        [DataMapping("CLK_SEQ_Id", true)]
        public Int32? CLK_SEQ_Id { get; set; }

        [DataMapping("CLK_CLI_Id", true)]
        public Int32? CLK_CLI_Id { get; set; }

        [DataMapping("CLK_GeoID", true)]
        public Int32? CLK_GeoID { get; set; }

        //Virtual Field Mappings
        [DataMapping("ACT_Name", true, "Activities", null)]
        public string ACT_Name { get; set; }

        /// <summary>
        /// The property is spelled JOB_NAME, while the column named in its attribute is JOB_Name,
        /// so search for both spellings when tracing this field.
        /// </summary>
        [DataMapping("JOB_Name", true, "Jobs", null)]
        public string JOB_NAME { get; set; }

        [DataMapping("SEL_Description", true, "[Sequence List]", null)]
        public string SEL_Description { get; set; }

        [DataMapping("CC_Name", true, "[Cost Centres]", null)]
        public string CC_Name { get; set; }

        [DataMapping("CLI_Number", true, "[CLI Numbers]", null)]
        public string CLI_Number { get; set; }

        [DataMapping("TER_Name", true, "[Terminals]", null)]
        public string TER_Name { get; set; }

        [DataMapping("JOB_Code", true, "Jobs", null)]
        public string JOB_Code { get; set; }

        [DataMapping("SEQ_Code", true, "[Sequences]", null)]
        public string SEQ_Code { get; set; }

        [DataMapping("CLI_Unregistered", true, "[CLI Numbers]", null)]
        public string CLI_Unregistered { get; set; }

        /// <summary>
        /// GeoIdLocation is a System.Drawing.Image, and unlike the extra fields above, its
        /// attribute names no second table.
        /// </summary>
        [DataMapping("GeoIdLocation", true)]
        public Image GeoIdLocation { get; set; }
    }

    #endregion
}
