/*
 * Keeps the set of activity codes linked to a site: reads links by site or by activity code, and
 * replaces a site's links by deleting them all and then inserting the new list in one statement.
 * The replace path calls DeleteBySiteCode first, so a null or empty list leaves the site with no
 * links.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
  public sealed class Link_Site_ActivitiesRepository : ILink_Site_ActivitiesRepository
  {
    #region Singleton Logic
    private static volatile ILink_Site_ActivitiesRepository instance;
    private static object syncRoot = new object();

    private Link_Site_ActivitiesRepository() { }

    public static ILink_Site_ActivitiesRepository Instance
    {
      get
      {
        if (instance is null)
        {
          lock (syncRoot)
          {
            if (instance is null)
            {
              instance = new Link_Site_ActivitiesRepository();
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

    public List<Link_Site_Activities> GetListLink_Site_ActivitiesBySiteCode(string siteCode)
    {
      List<DataParameter> parameters = [
        new("siteCode", siteCode)
      ];

      string extra = "WHERE LSAC_SIT_Code = @siteCode";
      return DataLayer.GetDataLayer.GetObjectList<Link_Site_ActivitiesDTO>(customSQLString: extra, parameters: [.. parameters]).Wrap();
    }

    public void AddLink_Site_ActivitiesListBySiteCode(string siteCode, List<string> activities)
    {
      DeleteBySiteCode(siteCode);

      if (activities != null && activities.Count > 0)
      {
        List<DataParameter> parameters = [
          new("siteCode", siteCode)
        ];

        List<string> codeParameters = [];
        // Each code gets its own numbered parameter; for ["A", "B"] this adds actCode0 and
        // actCode1 and builds the text "@actCode0, @actCode1", so the values never enter the SQL
        // string itself.
        for (int i = 0; i < activities.Count; i++)
        {
          parameters.Add(new($"actCode{i}", activities[i]));
          codeParameters.Add($"@actCode{i}");
        }

        // Selecting from Activities means codes not present there are skipped rather than
        // inserted, and a code repeated in the list still matches its Activities row only once.
        string sql = $"INSERT INTO Link_Site_Activities (LSAC_SIT_Code, LSAC_ACT_Code) SELECT @siteCode, ACT_Code FROM Activities" +
          $" WHERE ACT_Code IN ({string.Join(", ", codeParameters)})";

        DataLayer.GetDataLayer.ExecuteRawQuery(sql, [.. parameters]);
      }
    }

    public void DeleteBySiteCode(string siteCode)
    {
      List<DataParameter> parameters = [
        new("siteCode", siteCode)
      ];

      string extra = "WHERE LSAC_SIT_Code = @siteCode";
      DataLayer.GetDataLayer.DeleteObject<Link_Site_ActivitiesDTO>(customSQLString: extra, parameters: [.. parameters]);
    }

    /// <summary>
    /// Reverse lookup: every site link held for one activity code.
    /// </summary>
    public List<Link_Site_Activities> GetListLink_Site_ActivitiesByActCode(string ActCode)
    {
      List<DataParameter> parameters = [
        new("ActCode", ActCode)
      ];

      string extra = "WHERE LSAC_ACT_Code = @ActCode";
      return DataLayer.GetDataLayer.GetObjectList<Link_Site_ActivitiesDTO>(customSQLString: extra, parameters: [.. parameters]).Wrap();
    }
  }
}
