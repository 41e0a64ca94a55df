/*
 * Holds one DownloadTimes_DetailDTO record behind IEntity, created either blank or from an
 * existing DTO, with no methods of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DownloadTimes_Detail class
    /// </summary>
	public class DownloadTimes_Detail : IEntity<DownloadTimes_DetailDTO>
    {
        #region Constructors
        /// <summary>
        /// Sets data to a new DTO so it is not null.
        /// </summary>
        public DownloadTimes_Detail()
        {
            data = new DownloadTimes_DetailDTO();
        }
        public DownloadTimes_Detail(DownloadTimes_DetailDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DownloadTimes_DetailDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
