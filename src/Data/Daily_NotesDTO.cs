/*
 * Maps one row of the Daily_Notes table to a serializable note tied to a clock number, shift date
 * and DNO_WKD_Code, with origin fields describing what the note came from. DNO_Id is the unique
 * key. Like the key in COSTCENTRETARGETDTO, it is mapped with false as the second DataMapping
 * argument. The six-argument constructor chains to the parameterless one, so those defaults are
 * applied before the origin fields are filled.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Daily_Notes")]
    [Entity(typeof(Daily_Notes))]
    [Serializable]
    public class Daily_NotesDTO : BaseObject<Daily_NotesDTO>, IDaily_NotesDTO
    {

        [DataMapping("DNO_Id", false)]
        [TableUniqueKey]
        public int DNO_Id { get; set; }

        [DataMapping("DNO_Clock_No", true)]
        public int DNO_Clock_No { get; set; }

        [DataMapping("DNO_Shift_Date", true)]
        public DateTime DNO_Shift_Date { get; set; }

        [DataMapping("DNO_WKD_Code", true)]
        public string DNO_WKD_Code { get; set; }

        [DataMapping("DNO_SIT_Code", true)]
        public string DNO_SIT_Code { get; set; }

        [DataMapping("DNO_Origin", true)]
        public string DNO_Origin { get; set; }

        [DataMapping("DNO_Origin_Type", true)]
        public string DNO_Origin_Type { get; set; }

        [DataMapping("DNO_Origin_Id", true)]
        public int? DNO_Origin_Id { get; set; }

        [DataMapping("DNO_NTY_Id", true)]
        public int? DNO_NTY_Id { get; set; }

        [DataMapping("DNO_Username", true)]
        public string DNO_Username { get; set; }

        [DataMapping("DNO_Created", true)]
        public DateTime DNO_Created { get; set; }

        [DataMapping("DNO_Detail", true)]
        public string DNO_Detail { get; set; }

        public Daily_NotesDTO()
        {
            // DNO_NTY_Id starts at zero rather than null, and DNO_SIT_Code starts as empty text.
            this.DNO_NTY_Id = 0;
            this.DNO_SIT_Code = "";
        }

        /// <summary>
        /// This leaves DNO_Id, DNO_Username, DNO_Detail and DNO_Created unset, so the creation time
        /// stays DateTime.MinValue until the caller assigns it.
        /// </summary>
        public Daily_NotesDTO(int clockNo, int originId, string origin, string originType, DateTime ShiftDate, string wkdCode)
            : this()
        {
            this.DNO_Clock_No = clockNo;
            this.DNO_Origin_Id = originId;
            this.DNO_Origin = origin;
            this.DNO_Origin_Type = originType;
            this.DNO_Shift_Date = ShiftDate;
            this.DNO_WKD_Code = wkdCode;
        }
    }
}
