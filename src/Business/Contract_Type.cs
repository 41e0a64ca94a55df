/*
 * Holds one Contract_TypeDTO record behind the IEntity interface, either a new blank one or a DTO
 * handed in by the caller.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Contract_Type class
    /// </summary>
	public class Contract_Type : IEntity<Contract_TypeDTO>
    {
        #region Constructors
        public Contract_Type()
        {
            data = new Contract_TypeDTO();
        }
        /// <summary>
        /// Takes the caller's DTO without validation.
        /// </summary>
        public Contract_Type(Contract_TypeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Contract_TypeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
