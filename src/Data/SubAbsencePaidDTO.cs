/*
 * Maps one row of the Sub Absence Paid table to a DTO linked to the SubAbsencePaid business type.
 * Each row points to a parent through the nullable SAP_ABP_Code. It carries a name, a colour
 * string, ten nullable document slots and a self-service integer. The two-argument constructor
 * fills the parent code and colour for a new row, while the parameterless one leaves both null.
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
  [TableMapping("Sub Absence Paid", null, null)]
  [Entity(typeof(SubAbsencePaid))]
  public class SubAbsencePaidDTO : BaseObject<SubAbsencePaidDTO>, ISubAbsencePaidDTO
  {
    /// <summary>
    /// SAP_Code is the key, and it is the only column here whose first DataMapping flag is false.
    /// </summary>
    [TableUniqueKey]
    [DataMapping("SAP_Code", false, false, null, null)]
    public Int32 SAP_Code { get; set; }
    [DataMapping("SAP_ABP_Code", true, false, null, null)]
    public Int32? SAP_ABP_Code { get; set; }
    [DataMapping("SAP_Name", true, false, null, null)]
    public String SAP_Name { get; set; }
    [DataMapping("SAP_Colour", true, false, null, null)]
    public String SAP_Colour { get; set; }
    /// <summary>
    /// SAP_Doc1 to SAP_Doc10 are separate nullable slots. Neither constructor sets them, so a new
    /// object starts with all ten null.
    /// </summary>
    [DataMapping("SAP_Doc1", true, false, null, null)]
    public Int32? SAP_Doc1 { get; set; }
    [DataMapping("SAP_Doc2", true, false, null, null)]
    public Int32? SAP_Doc2 { get; set; }
    [DataMapping("SAP_Doc3", true, false, null, null)]
    public Int32? SAP_Doc3 { get; set; }
    [DataMapping("SAP_Doc4", true, false, null, null)]
    public Int32? SAP_Doc4 { get; set; }
    [DataMapping("SAP_Doc5", true, false, null, null)]
    public Int32? SAP_Doc5 { get; set; }
    [DataMapping("SAP_Doc6", true, false, null, null)]
    public Int32? SAP_Doc6 { get; set; }
    [DataMapping("SAP_Doc7", true, false, null, null)]
    public Int32? SAP_Doc7 { get; set; }
    [DataMapping("SAP_Doc8", true, false, null, null)]
    public Int32? SAP_Doc8 { get; set; }
    [DataMapping("SAP_Doc9", true, false, null, null)]
    public Int32? SAP_Doc9 { get; set; }
    [DataMapping("SAP_Doc10", true, false, null, null)]
    public Int32? SAP_Doc10 { get; set; }
    [DataMapping("SAP_SelfService", true, false, null, null)]
    public Int32 SAP_SelfService { get; set; }

    public SubAbsencePaidDTO()
    {
    }
    /// <summary>
    /// The colour is stored as given with no check, so a null argument leaves SAP_Colour null.
    /// SAP_SelfService is set to 0, which is also the int default the parameterless constructor
    /// leaves.
    /// </summary>
    public SubAbsencePaidDTO(int parentKey, string colour): this()
    {
      SAP_ABP_Code = parentKey;
      SAP_Colour = colour;
      SAP_SelfService = 0;
    }
  }
}
