/*
 * Row type for the "Saved Report Id" table, keyed on SRP_Id, holding a saved report's name, user,
 * period, grouping, offset, day count, node values and company code. It implements no IData
 * interface, and its constructor sets only the company code.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Saved Report Id", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.SavedReportId))]
    
    public class SavedReportIdDTO : welrobex.Common.Data.BaseObject<SavedReportIdDTO>
    {
        #region Properties
        [DataMapping("SRP_Id", false)]
        [TableUniqueKey]
        public int SRP_Id { get; set; }

        [DataMapping("SRP_Description")]
        public string SRP_Description { get; set; }

        [DataMapping("SRP_Reportname")]
        public string SRP_Reportname { get; set; }

        [DataMapping("SRP_User")]
        public string SRP_User { get; set; }

        [DataMapping("SRP_Period")]
        public string SRP_Period { get; set; }

        [DataMapping("SRP_GroupBy")]
        public string SRP_GroupBy { get; set; }

        /// <summary>
        /// The offset and day count are nullable, so an unset column reads back as null rather than
        /// 0.
        /// </summary>
        [DataMapping("SRP_Offset")]
        public Int32? SRP_Offset { get; set; }

        [DataMapping("SRP_Days")]
        public Int32? SRP_Days { get; set; }

        [DataMapping("SRP_Node1")]
        public string SRP_Node1 { get; set; }

        [DataMapping("SRP_Node2")]
        public string SRP_Node2 { get; set; }

        [DataMapping("SRP_CMP_Code")]
        public string SRP_CMP_Code { get; set; }

        #endregion

        #region constructors

        public SavedReportIdDTO()
        {
            // The company code starts as an empty string rather than null, so trimming or
            // comparing it on a fresh object does not hit null.
            SRP_CMP_Code = "";
        }

        #endregion
    }
}
