/*
 * Holds a single VehicleCarGradeDTO record, created blank or handed in, and offers no operations
 * beyond the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// VehicleCarGrade class
    /// </summary>
	public class VehicleCarGrade : IEntity<VehicleCarGradeDTO>
    {
        #region Constructors
        public VehicleCarGrade()
        {
            data = new VehicleCarGradeDTO();
        }
        /// <summary>
        /// The supplied record is stored as is, with no check.
        /// </summary>
        public VehicleCarGrade(VehicleCarGradeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public VehicleCarGradeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
