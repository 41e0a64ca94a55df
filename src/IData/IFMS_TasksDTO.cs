/*
 * Describes a task by target, task, data and source strings, an optional TER key and a required
 * status char. It also holds an optional set date, an optional outcome char and a USR name.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System;

namespace iTimeBusinessLayer.IData
{
   public interface IFMS_TasksDTO
   {
        #region Fields 

        string FMS_Target { get; set; }

        string FMS_Task { get; set; }

        int? FMS_TER_Key { get; set; }

        string FMS_Data { get; set; }

        char FMS_Status { get; set; }

        DateTime? FMS_DateSet { get; set; }

        char? FMS_Outcome { get; set; }

        string FMS_USR_Name { get; set; }

        string FMS_Source { get; set; }
		
		#endregion

    }
}
