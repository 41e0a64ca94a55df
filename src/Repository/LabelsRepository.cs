using System.Collections.Generic;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for caption labels keyed by type; the setter lets callers replace the
    /// instance.
    /// </summary>
    public sealed class LabelsRepository : ILabelsRepository
    {
        private static volatile ILabelsRepository instance;
        private static object syncRoot = new object();

        private LabelsRepository() { }

        public static ILabelsRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new LabelsRepository();
                    }
                }
                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// Saves the caption on the label of this type, creating the label when the type has none.
        /// </summary>
        public void AddOrUpdate(string type, string caption)
        {
            Labels label = GetLabelsByType(type) ?? new Labels();
            label.data.LAB_Type = type;
            label.data.LAB_Caption = caption;
            label.SaveRecord();
        }

        /// <summary>
        /// The label of this type, or null when the type has none.
        /// </summary>
        public Labels GetLabelsByType(string type)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("type", type));

            string whereClause = "WHERE LAB_Type = @type";
            return DataLayer.GetDataLayer.GetObject<LabelsDTO>(null, null, null, whereClause, null, parameters.ToArray()).Wrap<Labels>();
        }

        public List<Labels> GetAll()
        {
            string orderClause = "ORDER BY LAB_Type ASC";
            return DataLayer.GetDataLayer.GetObjectList<LabelsDTO>(null, null, orderClause, null).Wrap<Labels>();
        }

        /// <summary>
        /// The caption of the label of this type, or null when the type has none.
        /// </summary>
        public string GetLabelsValueByType(string type)
        {
            Labels label = GetLabelsByType(type);
            return label == null ? null : label.data.LAB_Caption;
        }
    }
}
