/*
 * Maps one row of the Notes table, keyed on NOT_Id, with an optional clock number, date, username
 * and detail text. The second constructor is a shortcut for building a note that already has a
 * clock number set.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using System;
using System.Linq.Expressions;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Notes", null, null)]
    [Entity(typeof(Notes))]
    public class NotesDTO : BaseObject<NotesDTO>, INotesDTO
    {
        [DataMapping("NOT_Id", false, false, null, null)]
        [TableUniqueKeyAttribute]
        public int NOT_Id { get; set; }
        [DataMapping("NOT_Clock_No", true, false, null, null)]
        public int? NOT_Clock_No { get; set; }
        [DataMapping("NOT_Date", true, false, null, null)]
        public DateTime? NOT_Date { get; set; }
        [DataMapping("NOT_Username", true, false, null, null)]
        public string NOT_Username { get; set; }
        [DataMapping("NOT_Detail", true, false, null, null)]
        public string NOT_Detail { get; set; }

        public NotesDTO()
        {
        }
        /// <summary>
        /// Chains to the parameterless constructor first, then sets only the clock number. For
        /// example, new NotesDTO(42) has NOT_Clock_No 42, NOT_Id 0, and every other column null.
        /// </summary>
        public NotesDTO(int clockNo) :
            this()
        {
            NOT_Clock_No = clockNo;
        }
    }
}
