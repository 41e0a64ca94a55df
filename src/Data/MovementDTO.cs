/*
 * Holds one row of the Movement table, recording a terminal, reader, badge or clock number, zone
 * and the date and time of an event along with when it was logged. It derives from BaseObject and
 * is tied to the Movement business type. The constructor only sets MOV_MVR_Code; every other
 * property starts at its type default.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;
using iTimeLanguage;



namespace iTimeBusinessLayer.Data
{
    [TableMapping("Movement", null, null)]
    [Entity(typeof(Movement))]
    public class MovementDTO : BaseObject<MovementDTO>, IMovementDTO
    {
        /// <summary>
        /// MOV_Id is the key, and its DataMapping passes false as the first flag where every other
        /// property here passes true; the Id keys of the positions, slots and site DTOs follow the
        /// same pattern.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("MOV_Id", false, false, null, null)]
        public int MOV_Id { get; set; }

        [DataMapping("MOV_TER_Code", true, false, null, null)]
        public string MOV_TER_Code { get; set; }

        [DataMapping("MOV_Clock_No", true, false, null, null)]
        public int? MOV_Clock_No { get; set; }

        [DataMapping("MOV_Badge_Id", true, false, null, null)]
        public string MOV_Badge_Id { get; set; }

        [DataMapping("MOV_Reader", true, false, null, null)]
        public char? MOV_Reader { get; set; }

        [DataMapping("MOV_Status", true, false, null, null)]
        public char? MOV_Status { get; set; }

        [DataMapping("MOV_ZON_Code", true, false, null, null)]
        public string MOV_ZON_Code { get; set; }

        /// <summary>
        /// Event date and time are nullable, so a row may lack either.
        /// </summary>
        [DataMapping("MOV_Date", true, false, null, null)]
        public DateTime? MOV_Date { get; set; }

        [DataMapping("MOV_Time", true, false, null, null)]
        public DateTime? MOV_Time { get; set; }

        [DataMapping("MOV_PDA_Serial", true, false, null, null)]
        public string MOV_PDA_Serial { get; set; }

        [DataMapping("MOV_MVR_Code", true, false, null, null)]
        public string MOV_MVR_Code { get; set; }

        /// <summary>
        /// The logged date and time are non-nullable, unlike MOV_Date and MOV_Time, so an instance
        /// not yet filled in holds DateTime.MinValue rather than null.
        /// </summary>
        [DataMapping("MOV_Logged_Date", true, false, null, null)]
        public DateTime MOV_Logged_Date { get; set; }

        [DataMapping("MOV_Logged_Time", true, false, null, null)]
        public DateTime MOV_Logged_Time { get; set; }

        public MovementDTO() : base()
        {
            // Defaults the movement code to the string "0" instead of leaving it null.
            MOV_MVR_Code = "0";
        }

    }
}
