/*
 * Terminal employee record mapped by column name, with no TableMapping or unique key. Its
 * constructor presets every property so that none starts null: clock number 0, empty badge,
 * access-group and schedule strings, 'N' for the supervisor and disabled flags, and 1900-01-01 for
 * both dates.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.TerminalEmployees))]
    
    public class TerminalEmployeesDTO : welrobex.Common.Data.BaseObject<TerminalEmployeesDTO>, iTimeBusinessLayer.IData.ITerminalEmployeesDTO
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
        /// As in TerminalEmployeesBioDTO, the join date is read from EMP_Join_Date while the leave
        /// date uses the TES_ prefix.
        /// </summary>
        [DataMapping("EMP_Join_Date")]
        public DateTime TES_JoinDate { get; set; }

        [DataMapping("TES_Leave_Date")]
        public DateTime TES_LeaveDate { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// These defaults match those in TerminalEmployeesBioDTO's constructor for the shared
        /// properties, so the two types start out alike.
        /// </summary>
        public TerminalEmployeesDTO()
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
        }

        #endregion
    }
}
