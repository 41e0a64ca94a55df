/*
 * Carries an employee's clock number together with nullable minimum and maximum flexi limits as
 * read-write properties.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;

namespace iTimeBusinessLayer.IData
{
   public interface IEmployeesFlexiDTO
   {
        #region Fields 
		
		int ClockNumber { get; set; }
		
		int? ROT_Flexi_Max { get; set; }
		
		int? ROT_Flexi_Min { get; set; }
		
		#endregion

    }
}
