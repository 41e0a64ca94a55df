/*
 * Wraps one VehicleDTO record, which the class only stores in data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Vehicle class
    /// </summary>
	public class Vehicle : IEntity<VehicleDTO>
    {
        #region Constructors
        /// <summary>
        /// Wrap needs this, because it builds entities through a parameterless constructor.
        /// </summary>
        public Vehicle()
        {
            data = new VehicleDTO();
        }
        public Vehicle(VehicleDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public VehicleDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
