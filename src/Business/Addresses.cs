/*
 * Holds one address DTO in data, created empty or around a given DTO, without loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Addresses class
    /// </summary>
	public class Addresses : IEntity<AddressesDTO>
    {
        #region Constructors
        public Addresses()
        {
            data = new AddressesDTO();
        }
        public Addresses(AddressesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AddressesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
