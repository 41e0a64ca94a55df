/*
 * Wraps one LabelsDTO record. Validate enforces no rules, so the only check is in SaveRecord,
 * which treats a LAB_Id of 0 after the write as a failure. No company links are kept for labels.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Labels class
    /// </summary>
	public class Labels : IEntity<LabelsDTO>
    {
        #region Constructors
        public Labels()
        {
            data = new LabelsDTO();
        }
        public Labels(LabelsDTO dto)
        {
            data = dto;
        }

        public Labels(int id)
        {
            data = DataLayer.GetDataLayer.GetObject<LabelsDTO>(id);
        }
        #endregion
        #region Properties
        public LabelsDTO data { get; set; }

        #endregion
        #region Methods

        /// <summary>
        /// Empty body, so every label passes.
        /// </summary>
        public void Validate()
        {

        }

        public void SaveRecord()
        {
            data.Save();

            if (data.LAB_Id == 0)
            {
                LanguageHelper.RaiseException("Error saving record", "");
            }
        }

        public void DeleteRecord()
        {
            data.Delete();
        }

        #endregion
    }
}
