/*
 * Maps one row of the SUB SKILLS table to a DTO linked to the SUBSKILLS business type. The
 * parent-key constructor ties a new row to its skill code.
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
  [TableMapping("SUB SKILLS", null, null)]
  [Entity(typeof(SUBSKILLS))]
  public class SUBSKILLSDTO : BaseObject<SUBSKILLSDTO>, ISUBSKILLSDTO
  {
    /// <summary>
    /// SSK_Code is the key, and it is the only column here whose first DataMapping flag is false.
    /// </summary>
    [TableUniqueKey]
    [DataMapping("SSK_Code", false, false, null, null)]
    public Int32 SSK_Code { get; set; }
    [DataMapping("SSK_SKL_Code", true, false, null, null)]
    public Int32 SSK_SKL_Code { get; set; }
    [DataMapping("SSK_Name", true, false, null, null)]
    public String SSK_Name { get; set; }

    public SUBSKILLSDTO(int parentKey): this()
    {
      SSK_SKL_Code = parentKey;
    }

    /// <summary>
    /// Leaves SSK_Code and SSK_SKL_Code at 0 and SSK_Name null.
    /// </summary>
    public SUBSKILLSDTO()
    {

    }
  }
}
