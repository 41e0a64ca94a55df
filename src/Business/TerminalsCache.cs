/*
 * Wraps one TerminalsCacheDTO record, either loaded by terminal key and type or supplied by the
 * caller, and passes save and delete requests straight to that record.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TerminalsCache class
    /// </summary>
	public class TerminalsCache : IEntity<TerminalsCacheDTO>
    {
        #region Constructors
        public TerminalsCache()
        {
            data = new TerminalsCacheDTO();
        }
        public TerminalsCache(TerminalsCacheDTO dto)
        {
            data = dto;
        }
        public TerminalsCache(int terminalKey, string type)
        {
            DataParameter[] parameters = new DataParameter[] {
                new DataParameter("k", terminalKey, DataParameter.ParamDirection.Input),
                new DataParameter("t", type, DataParameter.ParamDirection.Input)
            };
            data = DataLayer.GetDataLayer.GetObject<TerminalsCacheDTO>(null, null, null, "WHERE TEC_TER_Key = @k AND TEC_Type = @t", null, parameters);
        }
        #endregion
        #region Properties
        public TerminalsCacheDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Acts on whatever record data holds when it is called, so a record swapped in after
        /// construction is the one saved.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
        #endregion
    }
}
