/*
 * Holds the "Training Review Type" table as a code-and-name pair keyed by TRT_Code; no constructor
 * is declared, so a new instance starts with TRT_Code 0 and TRT_Name null.
 */
using System;
using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training Review Type", null, null)]
    [Entity(typeof(TrainingReviewType))]
    public class TrainingReviewTypeDTO : welrobex.Common.Data.BaseObject<TrainingReviewTypeDTO>, ITrainingReviewTypeDTO
    {
        #region Properties
        [TableUniqueKeyAttribute]
        [DataMapping("TRT_Code", false, false, null, null)]
        public int TRT_Code { get; set; }

        [DataMapping("TRT_Name", true, false, null, null)]
        public string TRT_Name { get; set; }
        #endregion
        #region Constructors
        #endregion
    }
}
