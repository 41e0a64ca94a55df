/*
 * Maps a result row of clock number, shift date, rota code, shift code and contracted minutes onto
 * a BaseObject DTO, which the Entity attribute ties to EmpShiftInfo.
 */
using System;
using iTimeBusinessLayer.IData.SelfService.Employee;
using iTimeBusinessLayer.Business.SelfService.Employee;

namespace iTimeBusinessLayer.Data.SelfService.Employee
{
    [Entity(typeof(EmpShiftInfo))]
    public class EmpShiftInfoDTO : welrobex.Common.Data.BaseObject<EmpShiftInfoDTO>, IEmpShiftInfoDTO
    {
        #region Class Attributes / Properties

        /// <summary>
        /// The mapping strings, not the property names, carry the column names (ClockNumber reads
        /// ClockNo, RotaCode reads Rota_Code); this is the only property marked TableUniqueKey and
        /// the only mapping with false as its second argument.
        /// </summary>
        [welrobex.Common.Data.DataAttributes.TableUniqueKey()]
        [welrobex.Common.Data.DataAttributes.DataMapping("ClockNo", false)]
        public Int32 ClockNumber { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("ShiftDate", true)]
        public DateTime ShiftDate { get; set; }
    
        [welrobex.Common.Data.DataAttributes.DataMapping("Rota_Code", true)]
        public String RotaCode { get; set; }

        [welrobex.Common.Data.DataAttributes.DataMapping("Shift_Code", true)]
        public String ShiftCode { get; set; }
        
        [welrobex.Common.Data.DataAttributes.DataMapping("Contracted_Minutes", true)]
        public Int32 ContractedMinutes { get; set; }
        #endregion
    }   
}
