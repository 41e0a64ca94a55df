/*
 * Looks up and deletes Link_EIG2EXI rows keyed on LEG2EI_EXI_Code through the shared DataLayer,
 * handing back the business wrapper rather than the DTO, with one repository shared through
 * Instance.
 */
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Repository
{
  public sealed class Link_EIG2EXIRepository : ILink_EIG2EXIRepository
  {
    #region Singleton Logic
    private static volatile ILink_EIG2EXIRepository instance;
    private static object syncRoot = new object();

    private Link_EIG2EXIRepository() { }

    /// <summary>
    /// Double-checked locking: the unlocked null test skips the lock once the instance exists, and
    /// the second test inside the lock stops two threads from each creating one; the setter swaps
    /// the shared instance without locking.
    /// </summary>
    public static ILink_EIG2EXIRepository Instance
    {
      get
      {
        if (instance is null)
        {
          lock (syncRoot)
          {
            if (instance is null)
            {
              instance = new Link_EIG2EXIRepository();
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

    public Link_EIG2EXI GetByCode(int code)
    {
      System.Collections.Generic.List<DataParameter> parameters = [new("code", code) ];
      string extra = $"WHERE LEG2EI_EXI_Code = @code";
      return DataLayer.GetDataLayer.GetObject<Link_EIG2EXIDTO>(customSQLString: extra, parameters: parameters.ToArray()).Wrap();
    }
    
    public void DeleteByCode(int code)
    {
      System.Collections.Generic.List<DataParameter> parameters = [new("code", code) ];
      string extra = $"WHERE LEG2EI_EXI_Code = @code";
      DataLayer.GetDataLayer.DeleteObject<Link_EIG2EXIDTO>(customSQLString: extra, parameters: [.. parameters]);
    }
  }
}
