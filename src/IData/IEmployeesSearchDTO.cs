/*
 * Holds one employee search result: clock, payroll and employee numbers, two badges and the name.
 * It also pairs company, cost centre, department and sub-department codes each with a name.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System;

namespace iTimeBusinessLayer.IData
{
   public interface IEmployeesSearchDTO
   {
        #region Fields 
		
		string CMP_Name { get; set; }
		
		string EMP_Badge_Id { get; set; }

        string EMP_Badge_Id2 { get; set; }
		
		int EMP_ClockNumber { get; set; }
		
		string EMP_CMP_Code { get; set; }
		
		string EMP_Forename { get; set; }
		
		string EMP_Number { get; set; }
		
		string EMP_Payroll_No { get; set; }
		
		string EMP_Surname { get; set; }

        /// <summary>
        /// The leaving date is the only date member here, and it is nullable.
        /// </summary>
        DateTime? EMP_Left_Date { get; set; }

        string EMP_CC_Code { get; set; }

        string CC_Name { get; set; }
        
        string EMP_DEP_Code { get; set; }

        string DEP_Name { get; set; }

        string EMP_SUB_DEP_Code { get; set; }

        string SDP_Name { get; set; }
		
		#endregion

    }
}
