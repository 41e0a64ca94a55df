/*
 * Holds a SubDepartmentsDTO in data, created empty, taken from the caller, or loaded by string
 * code through the shared data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SubDepartments class
    /// </summary>
	public class SubDepartments : IEntity<SubDepartmentsDTO>
    {
        #region Constructors
        public SubDepartments()
        {
            data = new SubDepartmentsDTO();
        }
        public SubDepartments(SubDepartmentsDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Data is assigned GetObject's result for this code directly, so no check on the lookup is
        /// made here.
        /// </summary>
        public SubDepartments(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<SubDepartmentsDTO>(code);
        }
        #endregion
        #region Properties
        public SubDepartmentsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
