/*
 * Wraps a ShiftSwapCoverGroupCheckDTO and exposes its two single-character flags as booleans, with
 * the same three ways of construction as the other entity wrappers.
 */
using System;
using iTimeBusinessLayer.Data.SelfService.ShiftSwap;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business.SelfService.ShiftSwap
{
    public class ShiftSwapCoverGroupCheck : IEntity<ShiftSwapCoverGroupCheckDTO>
    {
        #region Constructors

        public ShiftSwapCoverGroupCheck()
        {
            this.data = new ShiftSwapCoverGroupCheckDTO();
        }

        public ShiftSwapCoverGroupCheck(ShiftSwapCoverGroupCheckDTO dto)
        {
            this.data = dto;
        }

        public ShiftSwapCoverGroupCheck(int code)
        {
            this.data = DataLayer.GetDataLayer.GetObject<ShiftSwapCoverGroupCheckDTO>(code);
        }

        public ShiftSwapCoverGroupCheckDTO data { get; set; }

        /// <summary>
        /// True only when the stored character is '1'. Any other value reads as false, and the
        /// setter writes only '1' or '0'.
        /// </summary>
        public Boolean AllowSwap
        {
            get { return this.data.GPC_AllowSwap.Equals('1'); }
            set { this.data.GPC_AllowSwap = value ? '1' : '0'; }
        }

        /// <summary>
        /// Uses the same '1'/'0' character encoding as AllowSwap, backed by
        /// GPC_Send_Swap_Request_Emails.
        /// </summary>
        public Boolean SendEmailsToCoverGroup
        {
            get { return this.data.GPC_Send_Swap_Request_Emails.Equals('1'); }
            set { this.data.GPC_Send_Swap_Request_Emails = value ? '1' : '0'; }
        }

        #endregion
    }
}
