/*
 * Pairs an employee's clock number and name with a DIW code, all as read-write properties.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;

namespace iTimeBusinessLayer.IData
{
   public interface IEmployeesWandsDTO
   {
        #region Fields 
		
		int EMP_ClockNumber { get; set; }
		
		string EMP_Forename { get; set; }
		
		string EMP_Surname { get; set; }
		
		string DIW_Code { get; set; }
		
		#endregion

    }
}
