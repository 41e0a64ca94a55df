using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - ClientSeats

    /// <summary>
    /// This class is used to manipulate the data in ClientSeats table
    /// </summary>
    [TableMapping("Client Seats")]
    [Entity(typeof(ClientSeats))]
    public class ClientSeatsDTO : BaseObject<ClientSeatsDTO>, IClientSeatsDTO
    {
        /// <summary>
        /// Gets or sets Client Seat id
        /// </summary>
        [TableUniqueKey]
        [DataMapping("CLS_Id", false, false)]
        public int CLS_Id { get; set; }

        /// <summary>
        /// Gets or sets Client Seat Client
        /// </summary>
        [DataMapping("CLS_Client")]
        public string CLS_Client { get; set; }
    }
    #endregion
}
