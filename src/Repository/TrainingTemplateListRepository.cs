/*
 * Deletes, resets and reads rows of the Training Template List table by sub-training code or by
 * template code, through a lazily created shared instance. The delete and the clear each act on
 * every matching row in a single statement. This means they reach every template that uses a
 * sub-training, or every row of one template, without loading any rows.
 */
using System.Collections.Generic;
using System.Linq;
using welrobex.Common.Data;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Summary description for TrainingTemplateListRepository.
    /// </summary>
    public sealed class TrainingTemplateListRepository : ITrainingTemplateListRepository
    {
        private static volatile ITrainingTemplateListRepository instance;
        private static object syncRoot = new System.Object();

        private TrainingTemplateListRepository() { }

        public static ITrainingTemplateListRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingTemplateListRepository();
                        }
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #region Methods

        #region Delete

        public void DeleteTrainingTemplateListBySubTraining(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            // Removes the template rows that use this sub-training in every template, not just in
            // one; a code that matches no row deletes nothing.
            string where = "WHERE TPL_STR_Code = @code";
            GetDataLayer.DeleteObject<TrainingTemplateListDTO>(null, null, null, where, null, parameters.ToArray());
        }

        public void ClearTrainingTemplateListAccessControlByTrainingTemplate(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            // Sets the access-control, expired and missing flags to 0 on every row of the template
            // in one UPDATE, instead of loading and saving each row.
            var command = "UPDATE [Training Template List] " +
                          "SET TPL_AccessControl = 0, " +
                          "TPL_Expired = 0, " +
                          "TPL_Missing = 0 " +
                          "WHERE TPL_TPT_Code = @code";
            GetDataLayer.ExecuteRawQuery(command, parameters.ToArray());
        }

        #endregion

        #region Get

        public List<TrainingTemplateList> GetListTrainingTemplateListByTrainingTemplate(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            // DuplicateTrainingTemplateWithChildren in TrainingTemplateRepository reads a
            // template's child rows through this method before copying them.
            string where = "WHERE TPL_TPT_Code = @code";
            return GetDataLayer.GetObjectList<TrainingTemplateListDTO>(null, null, where, null, parameters.ToArray()).Wrap();
        }

        #endregion

        #endregion
    }
}
