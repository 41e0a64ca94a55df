/*
 * Reads and removes the group link held for a site, matching rows on LSGR_SIT_Code through the
 * shared DataLayer; GetBySiteCode returns one wrapped business object rather than a list.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
  public sealed class Link_Site_GroupsRepository : ILink_Site_GroupsRepository
  {
    #region Singleton Logic
    private static volatile ILink_Site_GroupsRepository instance;
    private static object syncRoot = new object();

    private Link_Site_GroupsRepository() { }

    /// <summary>
    /// Built lazily under a double-checked lock so concurrent first calls create a single
    /// repository; the setter replaces it directly, and every later read returns the replacement.
    /// </summary>
    public static ILink_Site_GroupsRepository Instance
    {
      get
      {
        if (instance is null)
        {
          lock (syncRoot)
          {
            if (instance is null)
            {
              instance = new Link_Site_GroupsRepository();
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

    public Link_Site_Groups GetBySiteCode(string siteCode)
    {
      System.Collections.Generic.List<DataParameter> parameters = [new("siteCode", siteCode) ];
      string extra = $"WHERE LSGR_SIT_Code = @siteCode";
      return DataLayer.GetDataLayer.GetObject<Link_Site_GroupsDTO>(customSQLString: extra, parameters: [.. parameters]).Wrap();
    }

    /// <summary>
    /// Removes the site's rows using the same filter the getter uses.
    /// </summary>
    public void DeleteBySiteCode(string siteCode)
    {
      System.Collections.Generic.List<DataParameter> parameters = [new("siteCode", siteCode) ];
      string extra = $"WHERE LSGR_SIT_Code = @siteCode";
      DataLayer.GetDataLayer.DeleteObject<Link_Site_GroupsDTO>(customSQLString: extra, parameters: [.. parameters]);
    }
  }

}
