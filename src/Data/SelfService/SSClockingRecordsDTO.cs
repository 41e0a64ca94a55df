/*
 * Holds one clocking record read through the Clocking_Records mapping, with CLK_ID as its only
 * TableUniqueKey property. Most columns use the CLK_ prefix, but some carry other prefixes (ACT_,
 * SEL_, CLI_, TER_, JOB_, SEQ_), so their values come from columns outside the CLK_ set. Every
 * property except CLK_ID passes true to DataMapping.
 */
using welrobex.Common.Data;
using System;

namespace iTimeBusinessLayer.Data.SelfService;

[DataAttributes.TableMapping("Clocking_Records")]
[Entity(typeof(Business.SelfService.SSClockingRecords))]
public class SSClockingRecordsDTO : BaseObject<SSClockingRecordsDTO>, IData.SelfService.ISSClockingRecordsDTO
{
    #region Table Uniquekeys
    /// <summary>
    /// This is the only property here that passes false to DataMapping.
    /// </summary>
    [DataAttributes.DataMapping("CLK_ID", false)]
    [DataAttributes.TableUniqueKey]
    public int CLK_ID { get; set; }
    #endregion

    #region Data Column Mappings
    [DataAttributes.DataMapping("CLK_Clock_No", true)]
    public int CLK_Clock_No { get; set; }

    [DataAttributes.DataMapping("CLK_Date", true)]
    public DateTime CLK_Date { get; set; }

    /// <summary>
    /// The date and the time are held as two separate DateTime values, and each reads as
    /// DateTime.MinValue when unset.
    /// </summary>
    [DataAttributes.DataMapping("CLK_Time", true)]
    public DateTime CLK_Time { get; set; }

    [DataAttributes.DataMapping("CLK_Type", true)]
    public string CLK_Type { get; set; }

    [DataAttributes.DataMapping("CLK_terminal", true)]
    public string CLK_terminal { get; set; }

    [DataAttributes.DataMapping("ACT_Name", true)]
    public string ACT_Name { get; set; }

    [DataAttributes.DataMapping("SEL_Description", true)]
    public string SEL_Description { get; set; }

    [DataAttributes.DataMapping("CLK_CC_Code", true)]
    public string CLK_CC_Code { get; set; }

    /// <summary>
    /// As an int this reads as 0 when unset, never as null.
    /// </summary>
    [DataAttributes.DataMapping("CLK_CLI_ID", true)]
    public int CLK_CLI_ID { get; set; }

    /// <summary>
    /// The mapped column is CLI_Number, while the property is named CLI_Numbers; any lookup by
    /// column uses the attribute string.
    /// </summary>
    [DataAttributes.DataMapping("CLI_Number", true)]
    public string CLI_Numbers { get; set; }

    /// <summary>
    /// Maps the column CLK_CC_Name onto a property named CLI_CC_Name.
    /// </summary>
    [DataAttributes.DataMapping("CLK_CC_Name", true)]
    public string CLI_CC_Name { get; set; }

    [DataAttributes.DataMapping("TER_Name", true)]
    public string TER_Name { get; set; }

    [DataAttributes.DataMapping("JOB_Code", true)]
    public string JOB_Code { get; set; }

    [DataAttributes.DataMapping("SEQ_Code", true)]
    public string SEQ_Code { get; set; }
    #endregion
}
