/*
 * Wraps one CompaniesDepartmentsSubDepartmentsDTO record, created either empty or around a DTO
 * supplied by the caller; there is no loading by key and no save here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// CompaniesDepartmentsSubDepartments class
    /// </summary>
	public class CompaniesDepartmentsSubDepartments : IEntity<CompaniesDepartmentsSubDepartmentsDTO>
    {
        #region Constructors
        public CompaniesDepartmentsSubDepartments()
        {
            data = new CompaniesDepartmentsSubDepartmentsDTO();
        }
        /// <summary>
        /// Keeps the DTO the caller passes, with no check on it.
        /// </summary>
        public CompaniesDepartmentsSubDepartments(CompaniesDepartmentsSubDepartmentsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public CompaniesDepartmentsSubDepartmentsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
