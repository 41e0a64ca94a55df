/*
 * Maintains the cost-centre codes linked to each site: lists links per site or per cost centre,
 * and rewrites a site's links by clearing them and then inserting the supplied codes with a single
 * INSERT ... SELECT. Because the clear runs before the emptiness check, passing null or an empty
 * list just removes every link for the site.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
  public sealed class Link_Site_Cost_CentresRepository : ILink_Site_Cost_CentresRepository
  {
    #region Singleton Logic
    private static volatile ILink_Site_Cost_CentresRepository instance;
    private static object syncRoot = new object();

    private Link_Site_Cost_CentresRepository() { }

    public static ILink_Site_Cost_CentresRepository Instance
    {
      get
      {
        if (instance is null)
        {
          lock (syncRoot)
          {
            if (instance is null)
            {
              instance = new Link_Site_Cost_CentresRepository();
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

    public List<Link_Site_Cost_Centres> GetListLink_Site_CostCentresBySiteCode(string siteCode)
    {
      List<DataParameter> parameters = [new("siteCode", siteCode)];
      string extra = $"WHERE LSCC_SIT_Code = @siteCode";
      return DataLayer.GetDataLayer.GetObjectList<Link_Site_Cost_CentresDTO>(customSQLString: extra, parameters: [.. parameters]).Wrap();      
    }

    public void AddLink_Site_CostCentresListBySiteCode(string siteCode, List<string> costCentres)
    {
      // Runs even when no new codes follow.
      DeleteBySiteCode(siteCode);
      
      if (costCentres != null && costCentres.Count > 0)
      {
        List<DataParameter> parameters = [new("siteCode", siteCode)];

        List<string> codeParameters = [];
        // Builds one parameter per code, ccCode0 up to ccCodeN-1; three codes yield "IN (@ccCode0,
        // @ccCode1, @ccCode2)", which keeps the codes out of the SQL text.
        for (int i = 0; i < costCentres.Count; i++)
        {
          parameters.Add(new($"ccCode{i}", costCentres[i]));
          codeParameters.Add($"@ccCode{i}");
        }

        // Joining against [Cost Centres] means only codes that exist there are linked; unknown
        // codes are dropped without error, and duplicates in the list still give one row per
        // matching cost centre.
        string sql = $"INSERT INTO Link_Site_Cost_Centres (LSCC_SIT_Code, LSCC_CC_Code) SELECT @siteCode, CC_Code FROM [Cost Centres]" +
          $" WHERE CC_Code IN ({string.Join(", ", codeParameters)})";

        DataLayer.GetDataLayer.ExecuteRawQuery(sql, [.. parameters]);
      }
    }

    public void DeleteBySiteCode(string siteCode)
    {
      List<DataParameter> parameters = [new("siteCode", siteCode)];
      string extra = $"WHERE LSCC_SIT_Code = @siteCode";
      DataLayer.GetDataLayer.DeleteObject<Link_Site_Cost_CentresDTO>(customSQLString: extra, parameters: [.. parameters]);
    }

    /// <summary>
    /// Lists every site link for one cost-centre code.
    /// </summary>
    public List<Link_Site_Cost_Centres> GetListLink_Site_CostCentresByCCCode(string CCCode)
    {
      List<DataParameter> parameters = [new("CCCode", CCCode)];
      string extra = $"WHERE LSCC_CC_Code = @CCCode";
      return DataLayer.GetDataLayer.GetObjectList<Link_Site_Cost_CentresDTO>(customSQLString: extra, parameters: [.. parameters]).Wrap();
    }
  }
}
