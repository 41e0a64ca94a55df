/*
 * Wraps one DocumentsDTO record, created empty or around a caller's DTO, with no storage access in
 * this class.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Documents class
    /// </summary>
	public class Documents : IEntity<DocumentsDTO>
    {
        #region Constructors
        public Documents()
        {
            data = new DocumentsDTO();
        }
        /// <summary>
        /// Takes the given DTO as is.
        /// </summary>
        public Documents(DocumentsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DocumentsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
