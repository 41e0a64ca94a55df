/*
 * Holds a SickTypesDTO that is created empty, taken from the caller, or loaded through the shared
 * data layer, either by name or by integer code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SickTypes class
    /// </summary>
	public class SickTypes : IEntity<SickTypesDTO>
    {
        #region Constructors
        public SickTypes()
        {
            data = new SickTypesDTO();
        }
        public SickTypes(SickTypesDTO dto)
        {
            data = dto;
        }
        public SickTypes(string key)
        {
            data = DataLayer.GetDataLayer.GetObject<SickTypesDTO>(null, null, null, "WHERE SKT_Name = @name", null, new DataParameter("name", key, DataParameter.ParamDirection.Input));
        }
        public SickTypes(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<SickTypesDTO>(code);
        }
        #endregion
        #region Properties
        public SickTypesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
