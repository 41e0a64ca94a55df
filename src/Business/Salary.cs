/*
 * Keeps one SalaryDTO in data, created empty or taken over from a DTO the caller passes in.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Salary class
    /// </summary>
    public class Salary : IEntity<SalaryDTO>
    {
        #region Constructors
        public Salary()
        {
            data = new SalaryDTO();
        }
        public Salary(SalaryDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SalaryDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
