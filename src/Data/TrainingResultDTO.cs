/*
 * Holds the "Training Result" table as a code-and-name pair keyed by TRR_Code; no constructor is
 * declared, so a new instance has TRR_Code 0 and TRR_Name null.
 */
using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training Result", null, null)]
    [Entity(typeof(TrainingResult))]
    public class TrainingResultDTO : welrobex.Common.Data.BaseObject<TrainingResultDTO>, ITrainingResultDTO
    {
        #region Properties
        [TableUniqueKeyAttribute]
        [DataMapping("TRR_Code", false, false, null, null)]
        public int TRR_Code { get; set; }

        [DataMapping("TRR_Name", true, false, null, null)]
        public string TRR_Name { get; set; }
        #endregion
        #region Constructors
        #endregion
    }
}
