/*
 * Holds one row of the "Training Template List" table, keyed by TPL_Code, with the required codes
 * TPL_TPT_Code and TPL_TRL_Code, the optional TPL_STR_Code and TPL_TRT_Code, and five int
 * settings. The one-argument constructor chains to the empty one and then stores its parentKey in
 * TPL_TPT_Code, so a row made that way already carries that code.
 */
using System.Collections.Generic;
using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training Template List", null, null)]
    [Entity(typeof(TrainingTemplateList))]
    public class TrainingTemplateListDTO : welrobex.Common.Data.BaseObject<TrainingTemplateListDTO>, ITrainingTemplateListDTO
    {
        #region Properties

        [TableUniqueKeyAttribute]
        [DataMapping("TPL_Code", false, false, null, null)]
        public int TPL_Code { get; set; }

        [DataMapping("TPL_TPT_Code", true, false, null, null)]
        public int TPL_TPT_Code { get; set; }

        [DataMapping("TPL_TRL_Code", true, false, null, null)]
        public int TPL_TRL_Code { get; set; }

        [DataMapping("TPL_STR_Code", true, false, null, null)]
        public int? TPL_STR_Code { get; set; }

        [DataMapping("TPL_TRT_Code", true, false, null, null)]
        public int? TPL_TRT_Code { get; set; }

        [DataMapping("TPL_Cycle", true, false, null, null)]
        public int TPL_Cycle { get; set; }

        [DataMapping("TPL_NewStarter", true, false, null, null)]
        public int TPL_NewStarter { get; set; }

        [DataMapping("TPL_AccessControl", true, false, null, null)]
        public int TPL_AccessControl { get; set; }

        [DataMapping("TPL_Expired", true, false, null, null)]
        public int TPL_Expired { get; set; }

        [DataMapping("TPL_Missing", true, false, null, null)]
        public int TPL_Missing { get; set; }

        #endregion

        #region Contructors

        /// <summary>
        /// Sets nothing, so every int property starts at 0 and both nullable codes start null.
        /// </summary>
        public TrainingTemplateListDTO()
        {
        }

        /// <summary>
        /// The five int settings are set to 0 here, which is also their default; TPL_TRL_Code stays
        /// 0 and the two nullable codes stay null until a caller sets them.
        /// </summary>
        public TrainingTemplateListDTO(int parentKey)
            : this()
        {
            TPL_TPT_Code = parentKey;
            TPL_AccessControl = 0;
            TPL_Cycle = 0;
            TPL_Expired = 0;
            TPL_Missing = 0;
            TPL_NewStarter = 0;
        }

        #endregion
    }
}
