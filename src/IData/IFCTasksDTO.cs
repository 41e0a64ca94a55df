/*
 * Describes one task row: an integer id, an employee clock number, a non-nullable status char and
 * an optional update time. Person type, badge, ACS, task type and TEG codes are held as strings.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System;

namespace iTimeBusinessLayer.IData
{
   public interface IFCTasksDTO
   {
        #region Fields 

        int FCT_ID { get; set; }
		
		int FCT_EMP_ClockNo { get; set; }
		
		char FCT_Status { get; set; }
		
		DateTime? FCT_DateTimeUpdated { get; set; }
		
		string FCT_Person_Type { get; set; }
		
		string FCT_Badge_ID { get; set; }
		
		string FCT_ACS_Code { get; set; }
		
		string FCT_Task_Type { get; set; }
		
		string FCT_TEG_Code { get; set; }
		
		#endregion

    }
}
