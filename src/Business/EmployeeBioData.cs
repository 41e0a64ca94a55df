/*
 * Wraps one employee bio data DTO, made empty or around a given DTO, with SaveRecord writing it
 * through the DTO's own Save.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EmployeeBioData class
    /// </summary>
	public class EmployeeBioData : IEntity<EmployeeBioDataDTO>
    {
        #region Constructors
        public EmployeeBioData()
        {
            data = new EmployeeBioDataDTO();
        }
        public EmployeeBioData(EmployeeBioDataDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public EmployeeBioDataDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Returns nothing and checks no result after Save.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }
        #endregion
    }
}
