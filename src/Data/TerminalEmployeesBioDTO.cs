/*
 * Terminal employee record joined with fingerprint data. It repeats every TerminalEmployeesDTO
 * property, adds the EMB_ template, enrolled-by, emergency-finger and finger fields, and
 * implements both ITerminalEmployeesBioDTO and ITerminalEmployeesDTO. It has no TableMapping or
 * unique key, and its constructor replaces nulls with empty strings, 'N' flags and 1900-01-01
 * dates.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System.Data.SqlClient;

namespace iTimeBusinessLayer.Data
{
   [Entity(typeof(iTimeBusinessLayer.Business.TerminalEmployeesBio))]
   
   public class TerminalEmployeesBioDTO:  welrobex.Common.Data.BaseObject<TerminalEmployeesBioDTO>, iTimeBusinessLayer.IData.ITerminalEmployeesBioDTO, iTimeBusinessLayer.IData.ITerminalEmployeesDTO
   {
      #region Properties
      [DataMapping("TES_ClockNo")]
      public Int32 TES_ClockNo { get; set; }

      [DataMapping("TES_Badge_Id")]
      public String TES_Badge_Id { get; set; }

      [DataMapping("TES_Badge_Id2")]
      public String TES_Badge_Id2 { get; set; }

      [DataMapping("TES_Is_Sup")]
      public char TES_Is_Sup { get; set; }

      [DataMapping("TES_Is_Disabled")]
      public char TES_Is_Disabled { get; set; }

      [DataMapping("TES_AccessGroups")]
      public String TES_AccessGroups { get; set; }

      [DataMapping("TES_Schedules")]
      public String TES_Schedules { get; set; }

      /// <summary>
      /// The join date comes from the EMP_Join_Date column, not a TES_ one, so any result set
      /// feeding this type must supply that column name.
      /// </summary>
      [DataMapping("EMP_Join_Date")]
      public DateTime TES_JoinDate { get; set; }

      [DataMapping("TES_Leave_Date")]
      public DateTime TES_LeaveDate { get; set; }

      [DataMapping("EMB_Template")]
      public string EMB_Template { get;  set; }

      [DataMapping("EMB_EnrolledBy")]
      public string EMB_EnrolledBy { get;  set; }

      /// <summary>
      /// This is a plain bool, whereas EmployeeBioDataDTO maps the same column as bool?, so this
      /// class cannot hold a null value for it.
      /// </summary>
      [DataMapping("EMB_IsEmergencyFinger")]
      public bool EMB_IsEmergencyFinger { get;  set; }

      [DataMapping("EMB_Finger")]
      public int EMB_Finger { get; set; }

      #endregion

      #region Constructors

      /// <summary>
      /// EMB_Finger is not set here and keeps the int default of 0, and both dates start at
      /// 1900-01-01 rather than DateTime.MinValue.
      /// </summary>
      public TerminalEmployeesBioDTO()
      {
         TES_ClockNo = 0;
         TES_Badge_Id = "";
         TES_Badge_Id2 = "";

         TES_Is_Sup = 'N';
         TES_Is_Disabled = 'N';
         TES_AccessGroups = "";
         TES_Schedules = "";
         TES_JoinDate = new DateTime(1900, 1, 1);
         TES_LeaveDate = new DateTime(1900, 1, 1);
         EMB_Template = "";
         EMB_EnrolledBy = "";
         EMB_IsEmergencyFinger = false;
      }

      #endregion
   }
}
