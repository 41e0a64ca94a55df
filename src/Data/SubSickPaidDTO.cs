/*
 * Maps one row of the Sub Sick Paid table to a DTO linked to the SubSickPaid business type. Each
 * row points to a parent through the nullable SSP_SKP_Code. It carries a name, a colour string,
 * ten nullable document slots and a self-service integer. The two-argument constructor fills the
 * parent code and colour for a new row; the parameterless one leaves them null.
 */
using System;
using welrobex.Common;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
  [TableMapping("Sub Sick Paid", null, null)]
  [Entity(typeof(SubSickPaid))]
  public class SubSickPaidDTO : BaseObject<SubSickPaidDTO>, ISubSickPaidDTO
  {
    /// <summary>
    /// SSP_Code is the key, and it is the only column here whose first DataMapping flag is false.
    /// </summary>
    [TableUniqueKey]
    [DataMapping("SSP_Code", false, false, null, null)]
    public Int32 SSP_Code { get; set; }
    [DataMapping("SSP_SKP_Code", true, false, null, null)]
    public Int32? SSP_SKP_Code { get; set; }
    [DataMapping("SSP_Name", true, false, null, null)]
    public String SSP_Name { get; set; }
    [DataMapping("SSP_Colour", true, false, null, null)]
    public String SSP_Colour { get; set; }
    /// <summary>
    /// SSP_Doc1 to SSP_Doc10 are not set by either constructor, so each starts null until assigned.
    /// </summary>
    [DataMapping("SSP_Doc1", true, false, null, null)]
    public Int32? SSP_Doc1 { get; set; }
    [DataMapping("SSP_Doc2", true, false, null, null)]
    public Int32? SSP_Doc2 { get; set; }
    [DataMapping("SSP_Doc3", true, false, null, null)]
    public Int32? SSP_Doc3 { get; set; }
    [DataMapping("SSP_Doc4", true, false, null, null)]
    public Int32? SSP_Doc4 { get; set; }
    [DataMapping("SSP_Doc5", true, false, null, null)]
    public Int32? SSP_Doc5 { get; set; }
    [DataMapping("SSP_Doc6", true, false, null, null)]
    public Int32? SSP_Doc6 { get; set; }
    [DataMapping("SSP_Doc7", true, false, null, null)]
    public Int32? SSP_Doc7 { get; set; }
    [DataMapping("SSP_Doc8", true, false, null, null)]
    public Int32? SSP_Doc8 { get; set; }
    [DataMapping("SSP_Doc9", true, false, null, null)]
    public Int32? SSP_Doc9 { get; set; }
    [DataMapping("SSP_Doc10", true, false, null, null)]
    public Int32? SSP_Doc10 { get; set; }
    [DataMapping("SSP_SelfService", true, false, null, null)]
    public Int32 SSP_SelfService { get; set; }

    public SubSickPaidDTO()
    {
    }

    /// <summary>
    /// Runs the parameterless constructor first, then stores parent and colour unchecked. For
    /// example, (7, null) gives SSP_SKP_Code 7, SSP_Colour null and SSP_SelfService 0.
    /// </summary>
    public SubSickPaidDTO(int parentKey, string colour) : this()
    {
      SSP_SKP_Code = parentKey;
      SSP_Colour = colour;
      SSP_SelfService = 0;
    }
  }
}
