/*
 * Holds a SubSickTypesDTO that is new, supplied by the caller, or looked up by name through
 * DataLayer.GetDataLayer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SubSickTypes class
    /// </summary>
	public class SubSickTypes : IEntity<SubSickTypesDTO>
    {
        #region Constructors
        public SubSickTypes()
        {
            data = new SubSickTypesDTO();
        }
        public SubSickTypes(SubSickTypesDTO dto)
        {
            data = dto;
        }
        public SubSickTypes(string key)
        {
            data = DataLayer.GetDataLayer.GetObject<SubSickTypesDTO>(null, null, null, "WHERE SST_Name = @name", null, new DataParameter("name", key, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public SubSickTypesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
