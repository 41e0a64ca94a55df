/*
 * Holds one client-seat DTO in data, created empty or around a given DTO, with no loading or
 * saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// ClientSeats class
    /// </summary>
	public class ClientSeats : IEntity<ClientSeatsDTO>
    {
        #region Constructors
        public ClientSeats()
        {
            data = new ClientSeatsDTO();
        }
        public ClientSeats(ClientSeatsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ClientSeatsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
