/*
 * Maps one row of the Sub Departments table to a DTO linked to the SubDepartments business type.
 * Unlike the integer-keyed sub tables, its key SDP_Code and parent SDP_DEP_Code are strings. The
 * key's first DataMapping flag is true, and the class derives from BaseKeyWrite rather than
 * BaseObject.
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
  [TableMapping("Sub Departments", null, null)]
  [Entity(typeof(SubDepartments))]
  public class SubDepartmentsDTO : BaseKeyWrite<SubDepartmentsDTO>, ISubDepartmentsDTO
  {
    [TableUniqueKey]
    [DataMapping("SDP_Code", true, false, null, null)]
    public String SDP_Code { get; set; }
    [DataMapping("SDP_DEP_Code", true, false, null, null)]
    public String SDP_DEP_Code { get; set; }
    [DataMapping("SDP_Name", true, false, null, null)]
    public String SDP_Name { get; set; }
    [DataMapping("SDP_Email", true, false, null, null)]
    public String SDP_Email { get; set; }
    [DataMapping("SDP_Training_Budget", true, false, null, null)]
    public Decimal? SDP_Training_Budget { get; set; }
    [DataMapping("SDP_CustomDate1", true, false, null, null)]
    public DateTime? SDP_CustomDate1 { get; set; }

    public SubDepartmentsDTO()
    {
    }
    /// <summary>
    /// Sets only the parent code and the budget. The key, name, email and custom date stay null.
    /// </summary>
    public SubDepartmentsDTO(string parentKey) : this()
    {
      SDP_DEP_Code = parentKey;
      // new decimal() is 0, so a row made for a parent starts with a budget of 0 rather than null.
      decimal trainingBudget = new decimal();
      SDP_Training_Budget = trainingBudget;
    }
  }
}
