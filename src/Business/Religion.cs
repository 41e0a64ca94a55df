/*
 * Keeps one ReligionDTO in data; the empty constructor makes a fresh record and the other stores
 * the given DTO without checking it.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Religion class
    /// </summary>
    public class Religion : IEntity<ReligionDTO>
    {
        #region Constructors
        public Religion()
        {
            data = new ReligionDTO();
        }
        public Religion(ReligionDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ReligionDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
