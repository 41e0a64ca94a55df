/*
 * Holds one irmDataMap_ActivitiesDTO record in data, created blank or handed in, with no behaviour
 * of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// irmDataMap_Activities class
    /// </summary>
	public class irmDataMap_Activities : IEntity<irmDataMap_ActivitiesDTO>
    {
        #region Constructors
        /// <summary>
        /// The reflection form of Wrap needs this public parameterless constructor.
        /// </summary>
        public irmDataMap_Activities()
        {
            data = new irmDataMap_ActivitiesDTO();
        }
        public irmDataMap_Activities(irmDataMap_ActivitiesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public irmDataMap_ActivitiesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
