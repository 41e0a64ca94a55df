/*
 * Wraps one DownloadTimesDTO record, built with an empty DTO or around one passed by the caller;
 * this class does no loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DownloadTimes class
    /// </summary>
	public class DownloadTimes : IEntity<DownloadTimesDTO>
    {
        #region Constructors
        public DownloadTimes()
        {
            data = new DownloadTimesDTO();
        }
        /// <summary>
        /// No check is made on the DTO.
        /// </summary>
        public DownloadTimes(DownloadTimesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DownloadTimesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
