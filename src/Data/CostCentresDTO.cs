/*
 * Maps one row of the Cost Centres table to a serializable object, with each property holding the
 * column named in its DataMapping attribute and CC_Code as the unique key. Besides name, email and
 * rate columns, it carries twenty free-text custom columns, fifteen timesheet text columns, two
 * timesheet authorisation flags and thirteen custom checkboxes. The constructor is the only logic.
 * It gives the non-nullable char flags and the timesheet text columns fixed starting values, so a
 * new object holds neither nulls nor the null character in them, while most other columns stay
 * null until loaded or set.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Cost Centres")]
    [Entity(typeof(CostCentres))]
    [Serializable]
    public class CostCentresDTO: BaseKeyWrite<CostCentresDTO>, ICostCentresDTO
    {

        /// <summary>
        /// This is the key column. The constructor does not set it, so a new object has a null code
        /// until the caller assigns one.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("CC_Code", true)]
        public string CC_Code { get; set; }

        [DataMapping("CC_Name", true)]
        public string CC_Name { get; set; }

        [DataMapping("CC_Email", true)]
        public string CC_Email { get; set; }

        /// <summary>
        /// Both rates are nullable decimals and start null; only CC_NewRate further down gets a
        /// starting value of zero.
        /// </summary>
        [DataMapping("CC_Emp_Rate", true)]
        public Decimal? CC_Emp_Rate { get; set; }

        [DataMapping("CC_Rate", true)]
        public Decimal? CC_Rate { get; set; }

        [DataMapping("CC_Terminal_Code", true)]
        public Int32? CC_Terminal_Code { get; set; }

        /// <summary>
        /// Nullable char flags such as this one and CC_Primary get no value in the constructor and
        /// start null, unlike the non-nullable char flags further down.
        /// </summary>
        [DataMapping("CC_Use_Piece_Rate", true)]
        public char? CC_Use_Piece_Rate { get; set; }

        [DataMapping("CC_CCG_Code", true)]
        public string CC_CCG_Code { get; set; }
       
        [DataMapping("CC_Custom1", true)]
        public string CC_Custom1 { get; set; }

        [DataMapping("CC_Custom2", true)]
        public string CC_Custom2 { get; set; }

        [DataMapping("CC_Custom3", true)]
        public string CC_Custom3 { get; set; }

        [DataMapping("CC_Custom4", true)]
        public string CC_Custom4 { get; set; }

        [DataMapping("CC_Custom5", true)]
        public string CC_Custom5 { get; set; }

        [DataMapping("CC_Custom6", true)]
        public string CC_Custom6 { get; set; }

        [DataMapping("CC_Custom7", true)]
        public string CC_Custom7 { get; set; }

        [DataMapping("CC_Custom8", true)]
        public string CC_Custom8 { get; set; }

        [DataMapping("CC_Custom9", true)]
        public string CC_Custom9 { get; set; }

        [DataMapping("CC_Custom10", true)]
        public string CC_Custom10 { get; set; }

        [DataMapping("CC_Primary", true)]
        public char? CC_Primary { get; set; }

        /// <summary>
        /// This nullable date gets no constructor value, so a new cost centre has no archive date.
        /// </summary>
        [DataMapping("CC_Archive_Date", true)]
        public DateTime? CC_Archive_Date { get; set; }

        /// <summary>
        /// It is declared as a plain char, so without the constructor it would hold the null
        /// character; the constructor sets it to 'N'.
        /// </summary>
        [DataMapping("CC_IsTimesheet", true)]
        public char CC_IsTimesheet { get; set; }

        /// <summary>
        /// This is the first of fifteen timesheet text columns, and the constructor sets each one
        /// to an empty string.
        /// </summary>
        [DataMapping("CC_Timesheet1", true)]
        public string CC_Timesheet1 { get; set; }

        [DataMapping("CC_Timesheet2", true)]
        public string CC_Timesheet2 { get; set; }

        [DataMapping("CC_Timesheet3", true)]
        public string CC_Timesheet3 { get; set; }

        [DataMapping("CC_Timesheet4", true)]
        public string CC_Timesheet4 { get; set; }

        [DataMapping("CC_Timesheet5", true)]
        public string CC_Timesheet5 { get; set; }

        [DataMapping("CC_Timesheet6", true)]
        public string CC_Timesheet6 { get; set; }

        [DataMapping("CC_Timesheet7", true)]
        public string CC_Timesheet7 { get; set; }

        [DataMapping("CC_Timesheet8", true)]
        public string CC_Timesheet8 { get; set; }

        [DataMapping("CC_Timesheet9", true)]
        public string CC_Timesheet9 { get; set; }

        [DataMapping("CC_Timesheet10", true)]
        public string CC_Timesheet10 { get; set; }

        [DataMapping("CC_Timesheet11", true)]
        public string CC_Timesheet11 { get; set; }

        [DataMapping("CC_Timesheet12", true)]
        public string CC_Timesheet12 { get; set; }

        [DataMapping("CC_Timesheet13", true)]
        public string CC_Timesheet13 { get; set; }

        [DataMapping("CC_Timesheet14", true)]
        public string CC_Timesheet14 { get; set; }

        [DataMapping("CC_Timesheet15", true)]
        public string CC_Timesheet15 { get; set; }

        /// <summary>
        /// Both authorisation flags are plain chars as well, and the constructor also starts them
        /// at 'N'.
        /// </summary>
        [DataMapping("CC_TimesheetAuth1", true)]
        public char CC_TimesheetAuth1 { get; set; }

        [DataMapping("CC_TimesheetAuth2", true)]
        public char CC_TimesheetAuth2 { get; set; }

        /// <summary>
        /// The constructor starts this at zero, while CC_NewRate_Date stays null.
        /// </summary>
        [DataMapping("CC_NewRate", true)]
        public Decimal? CC_NewRate { get; set; }

        [DataMapping("CC_NewRate_Date", true)]
        public DateTime? CC_NewRate_Date { get; set; }

        /// <summary>
        /// Custom11 to Custom20 are nullable strings like the first ten and get no starting value.
        /// </summary>
        [DataMapping("CC_Custom11", true)]
        public string CC_Custom11 { get; set; }

        [DataMapping("CC_Custom12", true)]
        public string CC_Custom12 { get; set; }

        [DataMapping("CC_Custom13", true)]
        public string CC_Custom13 { get; set; }

        [DataMapping("CC_Custom14", true)]
        public string CC_Custom14 { get; set; }

        [DataMapping("CC_Custom15", true)]
        public string CC_Custom15 { get; set; }

        [DataMapping("CC_Custom16", true)]
        public string CC_Custom16 { get; set; }

        [DataMapping("CC_Custom17", true)]
        public string CC_Custom17 { get; set; }

        [DataMapping("CC_Custom18", true)]
        public string CC_Custom18 { get; set; }

        [DataMapping("CC_Custom19", true)]
        public string CC_Custom19 { get; set; }

        [DataMapping("CC_Custom20", true)]
        public string CC_Custom20 { get; set; }

        /// <summary>
        /// Bool columns already default to false, but the constructor still sets all thirteen
        /// explicitly.
        /// </summary>
        [DataMapping("CC_CustomCheckbox1", true)]
        public bool CC_CustomCheckbox1 { get; set; }

        [DataMapping("CC_CustomCheckbox2", true)]
        public bool CC_CustomCheckbox2 { get; set; }

        [DataMapping("CC_CustomCheckbox3", true)]
        public bool CC_CustomCheckbox3 { get; set; }

        [DataMapping("CC_CustomCheckbox4", true)]
        public bool CC_CustomCheckbox4 { get; set; }

        [DataMapping("CC_CustomCheckbox5", true)]
        public bool CC_CustomCheckbox5 { get; set; }

        [DataMapping("CC_CustomCheckbox6", true)]
        public bool CC_CustomCheckbox6 { get; set; }

        [DataMapping("CC_CustomCheckbox7", true)]
        public bool CC_CustomCheckbox7 { get; set; }

        [DataMapping("CC_CustomCheckbox8", true)]
        public bool CC_CustomCheckbox8 { get; set; }

        [DataMapping("CC_CustomCheckbox9", true)]
        public bool CC_CustomCheckbox9 { get; set; }

        [DataMapping("CC_CustomCheckbox10", true)]
        public bool CC_CustomCheckbox10 { get; set; }

        [DataMapping("CC_CustomCheckbox11", true)]
        public bool CC_CustomCheckbox11 { get; set; }

        [DataMapping("CC_CustomCheckbox12", true)]
        public bool CC_CustomCheckbox12 { get; set; }

        [DataMapping("CC_CustomCheckbox13", true)]
        public bool CC_CustomCheckbox13 { get; set; }

        /// <summary>
        /// Sets fixed starting values for a new cost centre. The key, name, email, rates other than
        /// CC_NewRate, CC_Terminal_Code, CC_CCG_Code, the custom text columns and the archive date
        /// are left null.
        /// </summary>
        public CostCentresDTO()
        {
            this.CC_IsTimesheet = 'N';
            this.CC_NewRate = new Decimal(0);
            // Timesheet text columns start as empty strings, so reading them gives empty text
            // rather than null; the twenty custom text columns are not touched and stay null.
            this.CC_Timesheet1 = "";
            this.CC_Timesheet10 = "";
            this.CC_Timesheet11 = "";
            this.CC_Timesheet12 = "";
            this.CC_Timesheet13 = "";
            this.CC_Timesheet14 = "";
            this.CC_Timesheet15 = "";
            this.CC_Timesheet2 = "";
            this.CC_Timesheet3 = "";
            this.CC_Timesheet4 = "";
            this.CC_Timesheet5 = "";
            this.CC_Timesheet6 = "";
            this.CC_Timesheet7 = "";
            this.CC_Timesheet8 = "";
            this.CC_Timesheet9 = "";
            // Both authorisation flags start at 'N', matching CC_IsTimesheet.
            this.CC_TimesheetAuth1 = 'N';
            this.CC_TimesheetAuth2 = 'N';
            this.CC_CustomCheckbox1 = false;
            this.CC_CustomCheckbox2 = false;
            this.CC_CustomCheckbox3 = false;
            this.CC_CustomCheckbox4 = false;
            this.CC_CustomCheckbox5 = false;
            this.CC_CustomCheckbox6 = false;
            this.CC_CustomCheckbox7 = false;
            this.CC_CustomCheckbox8 = false;
            this.CC_CustomCheckbox9 = false;
            this.CC_CustomCheckbox10 = false;
            this.CC_CustomCheckbox11 = false;
            this.CC_CustomCheckbox12 = false;
            this.CC_CustomCheckbox13 = false;
        }

    }

}
