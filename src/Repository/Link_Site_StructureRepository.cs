/*
 * Answers questions about a site's company, department and sub-department structure: fetches the
 * structure row for one site, lists every row by site code, and counts rows to tell whether a
 * company or a company-department pair has departments or sub-departments beneath it. The three
 * Check methods share one pattern: build a filter, ask DataLayer for a count and return true when
 * it is not zero.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
  public sealed class Link_Site_StructureRepository : ILink_Site_StructureRepository
  {
    #region Singleton Logic
    private static volatile ILink_Site_StructureRepository instance;
    private static object syncRoot = new object();

    private Link_Site_StructureRepository() { }

    public static ILink_Site_StructureRepository Instance
    {
      get
      {
        if (instance is null)
        {
          lock (syncRoot)
          {
            if (instance is null)
            {
              instance = new Link_Site_StructureRepository();
            }
          }
        }

        return instance;
      }
      set
      {
        instance = value;
      }

    }
    #endregion

    public Link_Site_Structure GetLink_Site_StructureForSiteCode(string siteCode)
    {
      System.Collections.Generic.List<DataParameter> parameters = [new("siteCode", siteCode) ];
      string extra = $"WHERE LSST_SIT_Code = @siteCode";
      return DataLayer.GetDataLayer.GetObject<Link_Site_StructureDTO>(customSQLString: extra, parameters: [.. parameters]).Wrap();
    }

    public List<Link_Site_Structure> GetListAllLink_Site_Structure()
    {
      // No filter is given, only an ordering, so every row comes back sorted by site code.
      string extra = $"ORDER BY LSST_SIT_Code ASC";
      return DataLayer.GetDataLayer.GetObjectList<Link_Site_StructureDTO>(customSQLString: extra).Wrap();

    }

    public bool CheckSubDepartmentsExistsForCompanyAndDepartment(string company, string department)
    {
      System.Collections.Generic.List<DataParameter> parameters = [
        new("company", company),
        new("department", department),
      ];

      // The <> '' test treats empty codes as absent, and in SQL a NULL code fails the comparison
      // too, so rows whose LSST_SDP_Code is empty or NULL are not counted.
      string extra = $"WHERE LSST_CMP_Code = @company AND LSST_DEP_Code = @department AND LSST_SDP_Code <> ''";
      if (DataLayer.GetDataLayer.GetCount<Link_Site_StructureDTO>(customSQLString: extra, parameters: [.. parameters]) != 0)
        return true;
      else
        return false;
    }

    public bool CheckDepartmentsExistsForCompany(string company)
    {
      System.Collections.Generic.List<DataParameter> parameters = [
        new("company", company)
      ];

      // A company whose rows all have an empty or NULL department code gives a count of 0 and
      // returns false.
      string extra = $"WHERE LSST_CMP_Code = @company AND LSST_DEP_Code <> ''";
      if (DataLayer.GetDataLayer.GetCount<Link_Site_StructureDTO>(customSQLString: extra, parameters: [.. parameters]) != 0)
        return true;
      else
        return false;
    }

    public bool CheckSubDepartmentsExistsForCompany(string company)
    {
      System.Collections.Generic.List<DataParameter> parameters = [
        new("company", company)
      ];

      // Unlike the company-and-department check, this ignores the department, so a sub-department
      // under any department of the company makes the result true.
      string extra = $"WHERE LSST_CMP_Code = @company AND LSST_SDP_Code <> ''";
      if (DataLayer.GetDataLayer.GetCount<Link_Site_StructureDTO>(customSQLString: extra, parameters: [.. parameters]) != 0)
        return true;
      else
        return false;
    }
  }
}
