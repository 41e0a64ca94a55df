/*
 * Wraps one returned-document DTO and saves it through the DTO itself, checking afterwards that
 * the record ended up with a positive id.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DocumentsReturned class
    /// </summary>
	public class DocumentsReturned : IEntity<DocumentsReturnedDTO>
    {
        #region Constructors
        public DocumentsReturned()
        {
            data = new DocumentsReturnedDTO();
        }
        public DocumentsReturned(DocumentsReturnedDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DocumentsReturnedDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// For example, a DOR_Id still at 0 after Save leads to LanguageHelper.RaiseException with
        /// a generic message.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
            if (data.DOR_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
