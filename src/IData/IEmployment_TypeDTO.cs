/*
 * Holds one employment type as an integer id with a text description.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;

namespace iTimeBusinessLayer.IData
{
   public interface IEmployment_TypeDTO
   {
        #region Fields 
		
		int EMT_Id { get; set; }
		
		string EMT_Description { get; set; }
		
		#endregion

    }
}
