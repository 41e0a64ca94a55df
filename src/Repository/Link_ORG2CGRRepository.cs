/*
 * Records which organisation belongs to which company group by saving new link rows, and removes
 * the links through the shared DataLayer.
 */
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
  public sealed class Link_ORG2CGRRepository : ILink_ORG2CGRRepository
  {
    #region Singleton Logic
    private static volatile ILink_ORG2CGRRepository instance;
    private static object syncRoot = new object();

    private Link_ORG2CGRRepository() { }

    public static ILink_ORG2CGRRepository Instance
    {
      get
      {
        if (instance is null)
        {
          lock (syncRoot)
          {
            if (instance is null)
            {
              instance = new Link_ORG2CGRRepository();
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

    public void Add(int organisationID, int companyGroupId) 
    { 
      // The nested initializer sets the two IDs on the data object the link already holds rather
      // than assigning a new one, so the Save below writes these values.
      Business.Link_ORG2CGR link = new() 
      { 
        data = 
        {
          LO2C_ORG_ID = organisationID,
          LO2C_CGR_ID = companyGroupId 
        } 
      };

      link.data.Save();
    }

    public void DeleteAll() 
    { 
      // Passes no WHERE clause and no parameters.
      DataLayer.GetDataLayer.DeleteObject<Data.Link_ORG2CGRDTO>();
    }
  }
}
