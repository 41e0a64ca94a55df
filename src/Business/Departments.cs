/*
 * Wraps one department record, created empty, around a caller's DTO, or loaded by its string code
 * from the shared data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Departments class
    /// </summary>
	public class Departments : IEntity<DepartmentsDTO>
    {
        #region Constructors
        public Departments()
        {
            data = new DepartmentsDTO();
        }
        public Departments(DepartmentsDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// The result of GetObject for the code is stored as data without further checks.
        /// </summary>
        public Departments(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<DepartmentsDTO>(code);
        }
        #endregion
        #region Properties
        public DepartmentsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
