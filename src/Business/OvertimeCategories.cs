/*
 * Wraps an OvertimeCategoriesDTO record as an entity. It is built empty, around a given DTO, or by
 * loading the record for a code through the shared data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// OvertimeCategories class
    /// </summary>
    public class OvertimeCategories : IEntity<OvertimeCategoriesDTO>
    {
        #region Constructors
        public OvertimeCategories()
        {
            data = new OvertimeCategoriesDTO();
        }
        public OvertimeCategories(OvertimeCategoriesDTO dto)
        {
            data = dto;
        }
        public OvertimeCategories(string code)
        {
            // Whatever GetObject returns for the code becomes data unchanged, with no check on the
            // result here.
            data = DataLayer.GetDataLayer.GetObject<OvertimeCategoriesDTO>(code);
        }
        #endregion
        #region Properties
        public OvertimeCategoriesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
