/*
 * Wraps a SickPaidDTO that is either new, supplied, or loaded through the data layer, by name or
 * by integer code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SickPaid class
    /// </summary>
	public class SickPaid : IEntity<SickPaidDTO>
    {
        #region Constructors
        public SickPaid()
        {
            data = new SickPaidDTO();
        }
        public SickPaid(SickPaidDTO dto)
        {
            data = dto;
        }
        public SickPaid(string key)
        {
            data = DataLayer.GetDataLayer.GetObject<SickPaidDTO>(null, null, null, "WHERE SKP_Name = @name", null, new DataParameter("name", key, DataParameter.ParamDirection.Input));
        }
        public SickPaid(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<SickPaidDTO>(code);
        }
        #endregion
        #region Properties
        public SickPaidDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
