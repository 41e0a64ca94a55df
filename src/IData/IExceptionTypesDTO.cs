/*
 * Defines an exception type by code and name, with nullable char flags for authorise, critical and
 * raise, and an email string.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;

namespace iTimeBusinessLayer.IData
{
   public interface IExceptionTypesDTO
   {
        #region Fields

        char? EXT_Authorise { get; set; }
		
		string EXT_Code { get; set; }
		
		char? EXT_Critical { get; set; }
		
		string EXT_Email { get; set; }
		
		string EXT_Name { get; set; }
		
		char? EXT_Raise { get; set; }
		
		#endregion

    }
}
