using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Implements the ITemplateLabelsRepository interface and exposes the amethods of the repository
    /// </summary>
    public sealed class TemplateLabelsRepository : ITemplateLabelsRepository
    {
        /// <summary>
        /// Volatile so a thread that skips the lock at the outer null check never sees a reference
        /// to a half-constructed repository.
        /// </summary>
        private static volatile ITemplateLabelsRepository instance;

        private static object syncRoot = new object();

        // The private constructor is only accessible within the same class.
        // No other code can use it, and therefore no other instance can be created than the instance created above.
        private TemplateLabelsRepository()
        {
        }

        /// <summary>
        /// The get property for the instance of TemplateLabelsRepository
        /// </summary>
        public static ITemplateLabelsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    // The second null check inside the lock stops two threads that both passed the
                    // first check from each creating an instance.
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new TemplateLabelsRepository();
                        }
                    }
                }

                return instance;
            }

            // This has been added to implement mock repository in TemplateLabelsRepositoryTests.cs. Do not remove
            set
            {
                // Assigning replaces the shared instance for every later caller, including null,
                // which makes the next get build a fresh repository.
                instance = value;
            }
        }

        /// <summary>
        /// Adds the fields to template labels context with mandatory flag also 
        /// </summary>
        /// <param name="templateId">The template identifier.</param>
        /// <param name="fieldname">The fieldname.</param>
        /// <param name="label">The label.</param>
        /// <param name="newLabel">The new label.</param>
        /// <param name="mandatory">if set to <c>true</c> means the field is maqndatory else not mandatory.</param>
        public void Add(int templateId, string fieldname, string label, string newLabel, bool mandatory)
        {
            // Each call saves a new row, so calling it twice for the same template and field name
            // stores two rows unless the table forbids it.
            var templateLabels = new TemplateLabels();
            templateLabels.data.TEF_TEM_Id = templateId;
            templateLabels.data.TEF_Fieldname = fieldname;
            templateLabels.data.TEF_Label = label;
            templateLabels.data.TEF_NewLabel = newLabel;
            templateLabels.data.TEF_Mandatory = mandatory;
            templateLabels.data.Save();
        }

        /// <summary>
        /// Gets the list template labels by template.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public List<TemplateLabels> GetListTemplateLabelsByTemplate(int id)
        {
            var pars = new List<DataParameter>();
            pars.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            // The template id is passed as a parameter rather than put into the SQL text; an id
            // with no labels gives an empty list.
            string where = "WHERE TEF_TEM_Id = @id";
            return DataLayer.GetDataLayer.GetObjectList<TemplateLabelsDTO>(null, null, where, null, pars.ToArray()).Wrap<TemplateLabels, TemplateLabelsDTO>();
        }

        /// <summary>
        /// Deletes the template labels by template.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public void DeleteTemplateLabelsByTemplate(int id)
        {
            var pars = new List<DataParameter>();
            pars.Add(new DataParameter("id", id, DataParameter.ParamDirection.Input));
            string where = "WHERE TEF_TEM_Id = @id";
            // Removes every label row of the template in one statement, so callers that rewrite a
            // template's labels delete first and then call Add for each field.
            DataLayer.GetDataLayer.DeleteObject<TemplateLabelsDTO>((ConnectionShuttle)null, null, null, where, null, pars.ToArray());
        }
    }
}
