/*
 * Holds one row of the "Training Template" table, keyed by TPT_Code, with a name, an optional job
 * type code and an access control integer.
 */
using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training Template", null, null)]
    [Entity(typeof(TrainingTemplate))]
    public class TrainingTemplateDTO : welrobex.Common.Data.BaseObject<TrainingTemplateDTO>, ITrainingTemplateDTO
    {
        #region Properties

        [TableUniqueKeyAttribute]
        [DataMapping("TPT_Code", false, false, null, null)]
        public int TPT_Code { get; set; }

        [DataMapping("TPT_Name", true, false, null, null)]
        public string TPT_Name { get; set; }

        /// <summary>
        /// Nullable, so a template can exist with no job type code.
        /// </summary>
        [DataMapping("TPT_JobType_Code", true, false, null, null)]
        public int? TPT_JobType_Code { get; set; }

        [DataMapping("TPT_AccessControl", true, false, null, null)]
        public int TPT_AccessControl { get; set; }

        #endregion

        #region Contructors

        /// <summary>
        /// Sets TPT_AccessControl to 0, matching the int default, while TPT_Name stays null.
        /// </summary>
        public TrainingTemplateDTO()
        {
            TPT_AccessControl = 0;
        }


        #endregion
    }
}
