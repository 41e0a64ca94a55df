/*
 * Holds one P2P_Authentication_HistoryDTO in data, its only state, built empty or from a caller's
 * DTO, with no lookup by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// P2P_Authentication_History class
    /// </summary>
    public class P2P_Authentication_History : IEntity<P2P_Authentication_HistoryDTO>
    {
        #region Constructors
        public P2P_Authentication_History()
        {
            data = new P2P_Authentication_HistoryDTO();
        }
        public P2P_Authentication_History(P2P_Authentication_HistoryDTO dto)
        {
            // No null check is made, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public P2P_Authentication_HistoryDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
