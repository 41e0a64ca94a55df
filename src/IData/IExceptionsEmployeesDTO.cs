/*
 * Pairs an employee's clock number and name with the name of an exception type.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;

namespace iTimeBusinessLayer.IData
{
   public interface IExceptionsEmployeesDTO
   {
        #region Fields 
		
		int EMP_ClockNumber { get; set; }
		
		string EMP_Forename { get; set; }
		
		string EMP_Surname { get; set; }
		
		string EXT_Name { get; set; }
		
		#endregion

    }
}
