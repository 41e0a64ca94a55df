/*
 * Wraps one banked-hours admin DTO in data, built empty, around a given DTO, or loaded through the
 * data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Admin_Banked_Hours class
    /// </summary>
	public class Admin_Banked_Hours : IEntity<Admin_Banked_HoursDTO>
    {
        #region Constructors
        public Admin_Banked_Hours()
        {
            data = new Admin_Banked_HoursDTO();
        }
        public Admin_Banked_Hours(Admin_Banked_HoursDTO dto)
        {
            data = dto;
        }
        public Admin_Banked_Hours(string company)
        {
            // The company string is the lookup key handed to GetObject, so one record is read per
            // company value.
            data = DataLayer.GetDataLayer.GetObject<Admin_Banked_HoursDTO>(company);
        }
        #endregion
        #region Properties
        public Admin_Banked_HoursDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
