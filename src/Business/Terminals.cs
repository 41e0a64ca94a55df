/*
 * Wraps one TerminalsDTO record, which is either blank, handed in, or looked up through the shared
 * data layer by its TER_Code value.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Terminals class
    /// </summary>
	public class Terminals : IEntity<TerminalsDTO>
    {
        #region Constructors
        public Terminals()
        {
            data = new TerminalsDTO();
        }
        public Terminals(TerminalsDTO dto)
        {
            data = dto;
        }
        public Terminals(string terminalCode)
        {
            DataParameter[] parameters = new DataParameter[] {
                new DataParameter("code", terminalCode, DataParameter.ParamDirection.Input)
            };
            data = DataLayer.GetDataLayer.GetObject<TerminalsDTO>(null, null, null, "WHERE TER_Code = @code", null, parameters);
        }
        #endregion
        #region Properties
        public TerminalsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
