/*
 * Wraps one absence-paid record held in data. The record starts empty, wraps a given DTO, or is
 * loaded through the data layer by integer code or by name.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AbsencePaid class
    /// </summary>
	public class AbsencePaid : IEntity<AbsencePaidDTO>
    {
        #region Constructors
        public AbsencePaid()
        {
            data = new AbsencePaidDTO();
        }
        public AbsencePaid(AbsencePaidDTO dto)
        {
            data = dto;
        }
        public AbsencePaid(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<AbsencePaidDTO>(code);
        }

        /// <summary>
        /// Loads by name, as HolidayTypes does for the same selection key.
        /// </summary>
        public AbsencePaid(string name)
        {
            // The name is bound as the @name parameter of the WHERE clause on ABP_Name rather than
            // spliced into the SQL text.
            data = DataLayer.GetDataLayer.GetObject<AbsencePaidDTO>(null, null, null, "WHERE ABP_Name = @name", null, new DataParameter("name", name, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public AbsencePaidDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
