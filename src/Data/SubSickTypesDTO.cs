/*
 * Maps one row of the Sub Sick Types table to a DTO linked to the SubSickTypes business type. Each
 * row points to a parent through the nullable SST_SKT_Code. It holds a name, a colour string, ten
 * nullable document slots and a self-service integer. The two-argument constructor sets parent
 * code and colour for a new row; the parameterless one leaves them null.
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
  [TableMapping("Sub Sick Types", null, null)]
  [Entity(typeof(SubSickTypes))]
  public class SubSickTypesDTO : BaseObject<SubSickTypesDTO>, ISubSickTypesDTO
  {
    /// <summary>
    /// SST_Code is the key, and it is the only column here whose first DataMapping flag is false.
    /// </summary>
    [TableUniqueKey]
    [DataMapping("SST_Code", false, false, null, null)]
    public Int32 SST_Code { get; set; }
    [DataMapping("SST_SKT_Code", true, false, null, null)]
    public Int32? SST_SKT_Code { get; set; }
    [DataMapping("SST_Name", true, false, null, null)]
    public String SST_Name { get; set; }
    [DataMapping("SST_Colour", true, false, null, null)]
    public String SST_Colour { get; set; }
    /// <summary>
    /// Ten nullable slots, all null on a new object since neither constructor sets them.
    /// </summary>
    [DataMapping("SST_Doc1", true, false, null, null)]
    public Int32? SST_Doc1 { get; set; }
    [DataMapping("SST_Doc2", true, false, null, null)]
    public Int32? SST_Doc2 { get; set; }
    [DataMapping("SST_Doc3", true, false, null, null)]
    public Int32? SST_Doc3 { get; set; }
    [DataMapping("SST_Doc4", true, false, null, null)]
    public Int32? SST_Doc4 { get; set; }
    [DataMapping("SST_Doc5", true, false, null, null)]
    public Int32? SST_Doc5 { get; set; }
    [DataMapping("SST_Doc6", true, false, null, null)]
    public Int32? SST_Doc6 { get; set; }
    [DataMapping("SST_Doc7", true, false, null, null)]
    public Int32? SST_Doc7 { get; set; }
    [DataMapping("SST_Doc8", true, false, null, null)]
    public Int32? SST_Doc8 { get; set; }
    [DataMapping("SST_Doc9", true, false, null, null)]
    public Int32? SST_Doc9 { get; set; }
    [DataMapping("SST_Doc10", true, false, null, null)]
    public Int32? SST_Doc10 { get; set; }
    [DataMapping("SST_SelfService", true, false, null, null)]
    public Int32 SST_SelfService { get; set; }

    public SubSickTypesDTO()
    {
    }
    /// <summary>
    /// The colour is copied as given with no check. SST_SelfService is set to 0, which equals the
    /// int default the parameterless constructor leaves.
    /// </summary>
    public SubSickTypesDTO(int parentKey, string colour) : this()
    {
      SST_SKT_Code = parentKey;
      SST_Colour = colour;
      SST_SelfService = 0;
    }
  }
}
