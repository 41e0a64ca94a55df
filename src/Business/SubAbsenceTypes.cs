/*
 * Wraps a SubAbsenceTypesDTO that is new, supplied by the caller, or fetched by name through
 * DataLayer.GetDataLayer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SubAbsenceTypes class
    /// </summary>
	public class SubAbsenceTypes : IEntity<SubAbsenceTypesDTO>
    {
        #region Constructors
        public SubAbsenceTypes()
        {
            data = new SubAbsenceTypesDTO();
        }
        public SubAbsenceTypes(SubAbsenceTypesDTO dto)
        {
            data = dto;
        }
        public SubAbsenceTypes(string key)
        {
            data = DataLayer.GetDataLayer.GetObject<SubAbsenceTypesDTO>(null, null, null, "WHERE SAT_Name = @name", null, new DataParameter("name", key, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public SubAbsenceTypesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
