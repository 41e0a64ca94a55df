/*
 * Wraps one contractor record: it starts empty, from a given DTO, or loaded by clock number from
 * the shared data layer, and SaveRecord writes it back.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Contractors class
    /// </summary>
	public class Contractors : IEntity<ContractorsDTO>
    {
        #region Constructors
        public Contractors()
        {
            data = new ContractorsDTO();
        }
        public Contractors(ContractorsDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// The integer clock number is the lookup key.
        /// </summary>
        public Contractors(int clockNo)
        {
            data = DataLayer.GetDataLayer.GetObject<ContractorsDTO>(clockNo);
        }
        #endregion
        #region Properties
        public ContractorsDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Hands saving to the DTO itself and reports nothing back to the caller.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }
        #endregion
    }
}
