/*
 * Wraps a SubSickPaidDTO that is created empty, handed in by the caller, or found by name through
 * the data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SubSickPaid class
    /// </summary>
	public class SubSickPaid : IEntity<SubSickPaidDTO>
    {
        #region Constructors
        public SubSickPaid()
        {
            data = new SubSickPaidDTO();
        }
        public SubSickPaid(SubSickPaidDTO dto)
        {
            data = dto;
        }
        public SubSickPaid(string key)
        {
            data = DataLayer.GetDataLayer.GetObject<SubSickPaidDTO>(null, null, null, "WHERE SSP_Name = @name", null, new DataParameter("name", key, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public SubSickPaidDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
