/*
 * Wraps one EmployeesTrainersDTO record, created empty or around an existing DTO, with nothing
 * beyond the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EmployeesTrainers class
    /// </summary>
	public class EmployeesTrainers : IEntity<EmployeesTrainersDTO>
    {
        #region Constructors
        public EmployeesTrainers()
        {
            data = new EmployeesTrainersDTO();
        }
        public EmployeesTrainers(EmployeesTrainersDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Settable, so the wrapped record can be swapped after construction.
        /// </summary>
        public EmployeesTrainersDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
