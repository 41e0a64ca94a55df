/*
 * Maps the Employee_Positions table to an object, with EPO_Id as the unique key, and links it to
 * the Employee_Positions entity type. Each object ties a clock number to a slot, with optional
 * start and left dates. Because there is no constructor, the dates and the slot id are null and
 * the slot sequence number is 0 until they are set.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;

    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("Employee_Positions")]
    [Entity(typeof(Employee_Positions))]
    public class Employee_PositionsDTO : BaseObject<Employee_PositionsDTO>, IEmployee_PositionsDTO
    {
        [TableUniqueKey]
        [DataMapping("EPO_Id")]
        public int EPO_Id { get; set; }

        [DataMapping("EPO_EMP_ClockNumber", true)]
        public int EPO_EMP_ClockNumber { get; set; }

        [DataMapping("EPO_SLO_Id", true)]
        public int? EPO_SLO_Id { get; set; }

        [DataMapping("EPO_Start_Date", true)]
        public DateTime? EPO_Start_Date { get; set; }

        [DataMapping("EPO_Left_Date", true)]
        public DateTime? EPO_Left_Date { get; set; }

        [DataMapping("EPO_Slot_SeqNo", true)]
        public int EPO_Slot_SeqNo { get; set; }
    }
}
