/*
 * Holds one row of the "Training" table, keyed by TRN_Id, with every other column exposed as a
 * nullable value or a string except the char TRN_Reviewed. All three constructors run the
 * parameterless one first, so the TRN_Reviewed and TRN_Cost defaults are in place before the other
 * two copy in the clock number and, for the four-argument form, the parent id and the two code
 * values.
 */
using System;

using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training", null, null)]
    [Entity(typeof(Training))]
    public class TrainingDTO : welrobex.Common.Data.BaseObject<TrainingDTO>, ITrainingDTO
    {
        #region Properties

        /// <summary>
        /// The key's second DataMapping argument is false, unlike every other property in this
        /// class.
        /// </summary>
        [TableUniqueKeyAttribute]
        [DataMapping("TRN_Id", false, false, null, null)]
        public int TRN_Id { get; set; }

        [DataMapping("TRN_Clock_No", true, false, null, null)]
        public Int32? TRN_Clock_No { get; set; }

        [DataMapping("TRN_Date", true, false, null, null)]
        public System.DateTime? TRN_Date { get; set; }

        [DataMapping("TRN_Course", true, false, null, null)]
        public string TRN_Course { get; set; }

        [DataMapping("TRN_Module", true, false, null, null)]
        public string TRN_Module { get; set; }

        [DataMapping("TRN_Int_ext", true, false, null, null)]
        public string TRN_Int_ext { get; set; }

        [DataMapping("TRN_By", true, false, null, null)]
        public string TRN_By { get; set; }

        [DataMapping("TRN_Result", true, false, null, null)]
        public string TRN_Result { get; set; }

        [DataMapping("TRN_Review", true, false, null, null)]
        public System.DateTime? TRN_Review { get; set; }

        [DataMapping("TRN_Cost", true, false, null, null)]
        public decimal? TRN_Cost { get; set; }

        [DataMapping("TRN_Code", true, false, null, null)]
        public int? TRN_Code { get; set; }

        [DataMapping("TRN_STR_Code", true, false, null, null)]
        public int? TRN_STR_Code { get; set; }

        /// <summary>
        /// A non-nullable char, so without the constructor default it would hold '\0'.
        /// </summary>
        [DataMapping("TRN_Reviewed", true, false, null, null)]
        public char TRN_Reviewed { get; set; }

        [DataMapping("TRN_AuditReviewedWho", true, false, null, null)]
        public string TRN_AuditReviewedWho { get; set; }

        [DataMapping("TRN_AuditReviewedWhen", true, false, null, null)]
        public System.DateTime? TRN_AuditReviewedWhen { get; set; }

        [DataMapping("TRN_DateTo", true, false, null, null)]
        public System.DateTime? TRN_DateTo { get; set; }

        [DataMapping("TRN_TRT_Code", true, false, null, null)]
        public int? TRN_TRT_Code { get; set; }

        [DataMapping("TRN_TCP_Code", true, false, null, null)]
        public int? TRN_TCP_Code { get; set; }

        [DataMapping("TRN_Notes", true, false, null, null)]
        public string TRN_Notes { get; set; }

        [DataMapping("TRN_ParentID", true, false, null, null)]
        public Int32? TRN_ParentID { get; set; }

        [DataMapping("TRN_Template", true, false, null, null)]
        public Int32? TRN_Template { get; set; }

        [DataMapping("TRN_Document", true, false, null, null)]
        public string TRN_Document { get; set; }




        #endregion

        #region Contructors

        /// <summary>
        /// Gives TRN_Reviewed 'N' and TRN_Cost 0 so a new record never has '\0' or a null cost;
        /// every other property stays null, and TRN_Id stays 0.
        /// </summary>
        public TrainingDTO()
        {
            TRN_Reviewed = 'N';
            TRN_Cost = 0;
        }

        #endregion

        /// <summary>
        /// Chains to this() first, then stores clockNo, parentId, type and subtype in TRN_Clock_No,
        /// TRN_ParentID, TRN_Code and TRN_STR_Code; for example (42, null, 3, 7) gives clock 42, no
        /// parent, code 3 and sub-code 7, with TRN_Reviewed still 'N' and TRN_Cost 0.
        /// </summary>
        public TrainingDTO(int clockNo, int? parentId, int? type, int? subtype)
            : this()
        {
            TRN_Clock_No = clockNo;
            TRN_ParentID = parentId;
            TRN_Code = type;
            TRN_STR_Code = subtype;
        }

        /// <summary>
        /// Same chain with only the clock number set, so TRN_ParentID, TRN_Code and TRN_STR_Code
        /// stay null.
        /// </summary>
        public TrainingDTO(int clockNo)
            : this()
        {
            TRN_Clock_No = clockNo;
        }
    }
}
