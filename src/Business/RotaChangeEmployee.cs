/*
 * Holds one RotaChangeEmployeeDTO in data, created empty for a new record or around one the caller
 * supplies; the class adds no methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// RotaChangeEmployee class
    /// </summary>
    public class RotaChangeEmployee : IEntity<RotaChangeEmployeeDTO>
    {
        #region Constructors
        public RotaChangeEmployee()
        {
            data = new RotaChangeEmployeeDTO();
        }
        public RotaChangeEmployee(RotaChangeEmployeeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public RotaChangeEmployeeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
