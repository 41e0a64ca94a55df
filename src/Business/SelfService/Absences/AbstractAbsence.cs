/*
 * Plain data holder for one absence, carrying its employee, day, type codes, timing, notes and
 * authorisation state as settable properties. Nothing here loads or validates the values, and the
 * only derived value is the paid-plus-unpaid time.
 */
using System;
using System.Linq.Expressions;
using System.Data.SqlClient;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business.SelfService.Rotas;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Repository.SelfService;
using iTimeBusinessLayer.Repository.SelfService.Rotas;

namespace iTimeBusinessLayer.Business.SelfService.Absences
{
    public class AbstractAbsence
    {
        public int ID { get; set; }
        public int Clock_No { get; set; }
        public DateTime Shift_Date { get; set; }
        public string Type { get; set; }
        public string Type_2 { get; set; }
        public int Code { get; set; }
        public int Code_2 { get; set; }
        public Single Days { get; set; }
        public Char Period { get; set; }
        public Char Flag { get; set; }
        public TimeSpan Time { get; set; }
        public TimeSpan Unpaid_Time { get; set; }
        /// <summary>
        /// Recomputed on every read, so it follows later changes to either part. For example, a
        /// Time of 7:00 with 0:30 unpaid gives 7:30.
        /// </summary>
        public TimeSpan TimePlusUnpaid_Time { get { return Time + Unpaid_Time; } }
        public Decimal Rate { get; set; }
        public DateTime? Start_Date { get; set; }
        public DateTime? Start_Time { get; set; }
        public DateTime? Finish_Date { get; set; }
        public DateTime? Finish_Time { get; set; }
        public string Notes { get; set; }
        public string DailyNotes { get; set; }
        public string User_ID { get; set; }
        public Decimal Bonus { get; set; }
        public string Is_Authorised1 { get; set; }
        public string Is_Authorised2 { get; set; }
        public int? Request_Code { get; set; }
        public string CC_Code { get; set; }
        public string WKD_Code { get; set; }
        public string AbsenceRecordType { get; set; }
    }
}
