/*
 * Holds a SubAbsencePaidDTO that is created empty, supplied by the caller, or looked up by name
 * through the data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SubAbsencePaid class
    /// </summary>
	public class SubAbsencePaid : IEntity<SubAbsencePaidDTO>
    {
        #region Constructors
        public SubAbsencePaid()
        {
            data = new SubAbsencePaidDTO();
        }
        public SubAbsencePaid(SubAbsencePaidDTO dto)
        {
            data = dto;
        }
        public SubAbsencePaid(string key)
        {
            data = DataLayer.GetDataLayer.GetObject<SubAbsencePaidDTO>(null, null, null, "WHERE SAP_Name = @name", null, new DataParameter("name", key, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public SubAbsencePaidDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
