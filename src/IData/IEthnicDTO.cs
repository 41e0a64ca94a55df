/*
 * Holds one ethnic-origin entry: an integer id, a short code and a description.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;

namespace iTimeBusinessLayer.IData
{
   public interface IEthnicDTO
   {
        #region Fields 
		
		int ETH_Id { get; set; }
		
		string ETH_Code { get; set; }
		
		string ETH_Description { get; set; }
		
		#endregion

    }
}
