/*
 * Checks template names for clashes, copies a template together with its list rows, and reads
 * templates by access-control flag, company or code. The copy path first validates the new name
 * through CheckTrainingTemplateNameExists. It then saves a renamed copy of the header to get a new
 * code, reads the source rows through TrainingTemplateListRepository, and re-saves each row under
 * that new code. The company lookup reaches templates through their job-type lookup and its
 * company link table.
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
    /// Summary description for TrainingTemplateRepository.
    /// </summary>
    public sealed class TrainingTemplateRepository : ITrainingTemplateRepository
    {
        private static volatile ITrainingTemplateRepository instance;
        private static object syncRoot = new System.Object();

        private TrainingTemplateRepository() { }

        public static ITrainingTemplateRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TrainingTemplateRepository();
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

        #region Side-Effects

        public bool CheckTrainingTemplateNameExists(int code, string name)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            parameters.Add(new DataParameter("name", name, DataParameter.ParamDirection.Input));
            // Leaving out the template's own code lets an edit keep its current name while still
            // catching a clash with any other template. Passing -1, as the copy method does,
            // checks the name against every template that does not have code -1.
            string where = "WHERE TPT_Code <> @code AND TPT_Name = @name";
            if (GetDataLayer.GetCount<TrainingTemplateDTO>(null, where, null, parameters.ToArray()) != 0)
            {
                return true;
            }
            return false;
        }

        public int DuplicateTrainingTemplateWithChildren(int code, string newName)
        {
            // Empty or null names, and names already in use, are reported through
            // LanguageHelper.RaiseException. A name of only spaces passes both tests.
            if (newName == "" || newName == null)
            {
                LanguageHelper.RaiseException("Field is mandatory", "");
            }
            else if (CheckTrainingTemplateNameExists(-1, newName))
            {
                LanguageHelper.RaiseException("Value already exists", "");
            }

            TrainingTemplateDTO trainingTemplate = GetDataLayer.GetObject<TrainingTemplateDTO>(code);
            // Clearing the code and setting the new name turns the loaded header into the copy.
            // The object that Save returns is kept because its TPT_Code is the code the child rows
            // are pointed at, and the value the method returns.
            trainingTemplate.TPT_Code = 0;
            trainingTemplate.TPT_Name = newName;
            trainingTemplate = trainingTemplate.Save();

            // The rows are read by the source code, so only the original template's rows are
            // copied. Each row's TPL_Code is cleared and its parent code changed before Save, in
            // the same way as the header.
            List<TrainingTemplateList> _trainingTemplateListList = TrainingTemplateListRepository.Instance.GetListTrainingTemplateListByTrainingTemplate(code);

            foreach (TrainingTemplateList _tptListItem in _trainingTemplateListList)
            {
                _tptListItem.data.TPL_Code = 0;
                _tptListItem.data.TPL_TPT_Code = trainingTemplate.TPT_Code;
                _tptListItem.data.Save();
            }
            return trainingTemplate.TPT_Code;
        }

        #endregion Side-Effects

        #region Get

        public List<TrainingTemplate> GetListAllTrainingTemplateForAccessControl(int accessControl)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("accessControl", accessControl, DataParameter.ParamDirection.Input));
            // The ORDER BY is part of the where string, so the templates come back sorted by name.
            string where = "WHERE TPT_AccessControl = @accessControl ORDER BY TPT_Name ASC";
            return GetDataLayer.GetObjectList<TrainingTemplateDTO>(null, null, where, null, parameters.ToArray()).Wrap();
        }

        public List<TrainingTemplate> GetListAllTrainingTemplateForCompany(string code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));

            List<JoinParameters> joins = new List<JoinParameters>();
            // The joins run from the template's job type to Lookups and then to the company link
            // table. Because the WHERE tests the link table's company code, only templates whose
            // job type is linked to this company are returned, which makes the left joins act like
            // inner joins.
            joins.Add(new JoinParameters("Training Template", "TPT_JobType_Code", "Lookups", "Look_Code", JoinParameters.JoinType.LeftJoin));
            joins.Add(new JoinParameters("Lookups", "Look_Code", "Link_CMP2LOOK", "LC2LK_Look_Code", JoinParameters.JoinType.LeftJoin));
            string where = "WHERE LC2LK_CMP_Code = @code ORDER BY TPT_Name";

            return GetDataLayer.GetObjectListJoin<TrainingTemplateDTO>(null, null, where, joins, null, parameters.ToArray()).Wrap();
        }

        public List<TrainingTemplate> GetTemplateAccessControl(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            string where = "WHERE TPT_Code = @code";
            // Applies no access-control filter; it returns the templates whose code matches, and
            // any access-control value is read from their TPT_AccessControl.
            return GetDataLayer.GetObjectList<TrainingTemplateDTO>(null, null, where, null, parameters.ToArray()).Wrap();
        }

        public bool IsTemplateAccessControl(int code)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("code", code, DataParameter.ParamDirection.Input));
            string where = "WHERE TPT_Code = @code";
            // Any TPT_AccessControl above 0 counts as access-controlled: 1 or 2 give true, and 0
            // or a negative value give false.
            return GetDataLayer.GetObject<TrainingTemplateDTO>(null, null, null, where, null, parameters.ToArray()).TPT_AccessControl > 0;
        }

        #endregion
        #endregion
    }
}
