/*
 * Wraps one absence-type record held in data. The record starts empty, wraps a given DTO, or is
 * loaded through the data layer by integer code or by name.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AbsenceTypes class
    /// </summary>
	public class AbsenceTypes : IEntity<AbsenceTypesDTO>
    {
        #region Constructors
        public AbsenceTypes()
        {
            data = new AbsenceTypesDTO();
        }
        public AbsenceTypes(AbsenceTypesDTO dto)
        {
            data = dto;
        }
        public AbsenceTypes(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<AbsenceTypesDTO>(code);
        }

        /// <summary>
        /// Loads by name, as HolidayTypes does for the same selection key.
        /// </summary>
        public AbsenceTypes(string name)
        {
            // The name is bound as the @name parameter of the WHERE clause on ABT_Name rather than
            // spliced into the SQL text.
            data = DataLayer.GetDataLayer.GetObject<AbsenceTypesDTO>(null, null, null, "WHERE ABT_Name = @name", null, new DataParameter("name", name, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public AbsenceTypesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
