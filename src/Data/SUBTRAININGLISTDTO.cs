/*
 * Maps one row of the SUB TRAINING LIST table to a DTO linked to the SUBTRAININGLIST business
 * type. Each row hangs off a parent training list through STR_TRL_Code. It can also point to
 * another row through the nullable STR_Superceded_STR_Code. Only the parent-key constructor fills
 * in working defaults. The parameterless one leaves the four enforce chars as '\0' and every
 * string null.
 */
using System;
using welrobex.Common;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
  [TableMapping("SUB TRAINING LIST", null, null)]
  [Entity(typeof(SUBTRAININGLIST))]
  public class SUBTRAININGLISTDTO : BaseObject<SUBTRAININGLISTDTO>, ISUBTRAININGLISTDTO
  {
    /// <summary>
    /// STR_Code is the key, and its first DataMapping flag is false, unlike every other column in
    /// this class.
    /// </summary>
    [TableUniqueKey]
    [DataMapping("STR_Code", false, false, null, null)]
    public Int32 STR_Code { get; set; }
    [DataMapping("STR_TRL_Code", true, false, null, null)]
    public Int32 STR_TRL_Code { get; set; }
    [DataMapping("STR_Name", true, false, null, null)]
    public String STR_Name { get; set; }
    [DataMapping("STR_Training_Cycle", true, false, null, null)]
    public String STR_Training_Cycle { get; set; }
    /// <summary>
    /// Each Enforce char sits beside the value it goes with: cycle, TRT code, TCP code or duration.
    /// Only the parent-key constructor sets these chars, to 'N'.
    /// </summary>
    [DataMapping("STR_Training_Cycle_Enforce", true, false, null, null)]
    public Char STR_Training_Cycle_Enforce { get; set; }
    [DataMapping("STR_TRT_Code", true, false, null, null)]
    public String STR_TRT_Code { get; set; }
    [DataMapping("STR_TRT_Enforce", true, false, null, null)]
    public Char STR_TRT_Enforce { get; set; }
    [DataMapping("STR_TCP_Code", true, false, null, null)]
    public String STR_TCP_Code { get; set; }
    [DataMapping("STR_TCP_Enforce", true, false, null, null)]
    public Char STR_TCP_Enforce { get; set; }
    [DataMapping("STR_Custom1", true, false, null, null)]
    public String STR_Custom1 { get; set; }
    [DataMapping("STR_Custom2", true, false, null, null)]
    public String STR_Custom2 { get; set; }
    [DataMapping("STR_Custom3", true, false, null, null)]
    public String STR_Custom3 { get; set; }
    [DataMapping("STR_Custom4", true, false, null, null)]
    public String STR_Custom4 { get; set; }
    [DataMapping("STR_Custom5", true, false, null, null)]
    public String STR_Custom5 { get; set; }
    [DataMapping("STR_Custom6", true, false, null, null)]
    public String STR_Custom6 { get; set; }
    [DataMapping("STR_Custom7", true, false, null, null)]
    public String STR_Custom7 { get; set; }
    [DataMapping("STR_Custom8", true, false, null, null)]
    public String STR_Custom8 { get; set; }
    [DataMapping("STR_Custom9", true, false, null, null)]
    public String STR_Custom9 { get; set; }
    [DataMapping("STR_Custom10", true, false, null, null)]
    public String STR_Custom10 { get; set; }
    [DataMapping("STR_Duration", true, false, null, null)]
    public String STR_Duration { get; set; }
    [DataMapping("STR_Duration_Enforce", true, false, null, null)]
    public Char STR_Duration_Enforce { get; set; }
    /// <summary>
    /// Nullable, and neither constructor assigns it, so a new object holds null here.
    /// </summary>
    [DataMapping("STR_Superceded_STR_Code", true, false, null, null)]
    public Int32? STR_Superceded_STR_Code { get; set; }

    /// <summary>
    /// Runs the parameterless constructor first, then sets the parent code and defaults. For
    /// example, new SUBTRAININGLISTDTO(5) gives STR_TRL_Code 5, all four Enforce chars 'N' and
    /// STR_Training_Cycle "0".
    /// </summary>
    public SUBTRAININGLISTDTO(int parentKey) : this()
    {
      STR_TRL_Code = parentKey;
      STR_Training_Cycle_Enforce = 'N';
      STR_TRT_Enforce = 'N';
      STR_TCP_Enforce = 'N';
      STR_Duration_Enforce = 'N';
      // The cycle is stored as text, so its default is the string "0", not a number.
      STR_Training_Cycle = "0";
    }

    public SUBTRAININGLISTDTO()
    {
    }
  }
}
