/*
 * Maps one row of the Sub Absence Types table to a DTO linked to the SubAbsenceTypes business
 * type. Each row points to a parent through the nullable SAT_ABT_Code. It holds a name, a colour
 * string, ten nullable document slots and a self-service integer. The two-argument constructor
 * sets parent code and colour for a new row; the parameterless one leaves them null.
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
  [TableMapping("Sub Absence Types", null, null)]
  [Entity(typeof(SubAbsenceTypes))]
  public class SubAbsenceTypesDTO : BaseObject<SubAbsenceTypesDTO>, ISubAbsenceTypesDTO
  {
    /// <summary>
    /// SAT_Code is the key, and it is the only column here whose first DataMapping flag is false.
    /// </summary>
    [TableUniqueKey]
    [DataMapping("SAT_Code", false, false, null, null)]
    public Int32 SAT_Code { get; set; }
    [DataMapping("SAT_ABT_Code", true, false, null, null)]
    public Int32? SAT_ABT_Code { get; set; }
    [DataMapping("SAT_Name", true, false, null, null)]
    public String SAT_Name { get; set; }
    [DataMapping("SAT_Colour", true, false, null, null)]
    public String SAT_Colour { get; set; }
    /// <summary>
    /// Neither constructor touches SAT_Doc1 to SAT_Doc10, so all ten start null and are set one by
    /// one.
    /// </summary>
    [DataMapping("SAT_Doc1", true, false, null, null)]
    public Int32? SAT_Doc1 { get; set; }
    [DataMapping("SAT_Doc2", true, false, null, null)]
    public Int32? SAT_Doc2 { get; set; }
    [DataMapping("SAT_Doc3", true, false, null, null)]
    public Int32? SAT_Doc3 { get; set; }
    [DataMapping("SAT_Doc4", true, false, null, null)]
    public Int32? SAT_Doc4 { get; set; }
    [DataMapping("SAT_Doc5", true, false, null, null)]
    public Int32? SAT_Doc5 { get; set; }
    [DataMapping("SAT_Doc6", true, false, null, null)]
    public Int32? SAT_Doc6 { get; set; }
    [DataMapping("SAT_Doc7", true, false, null, null)]
    public Int32? SAT_Doc7 { get; set; }
    [DataMapping("SAT_Doc8", true, false, null, null)]
    public Int32? SAT_Doc8 { get; set; }
    [DataMapping("SAT_Doc9", true, false, null, null)]
    public Int32? SAT_Doc9 { get; set; }
    [DataMapping("SAT_Doc10", true, false, null, null)]
    public Int32? SAT_Doc10 { get; set; }
    [DataMapping("SAT_SelfService", true, false, null, null)]
    public Int32 SAT_SelfService { get; set; }

    public SubAbsenceTypesDTO()
    {
    }
    /// <summary>
    /// Takes the colour as given without checking it. For example, (3, "255") gives SAT_ABT_Code 3,
    /// SAT_Colour "255" and SAT_SelfService 0.
    /// </summary>
    public SubAbsenceTypesDTO(int parentKey, string colour) : this()
    {
      SAT_ABT_Code = parentKey;
      SAT_Colour = colour;
      SAT_SelfService = 0;
    }
  }
}
