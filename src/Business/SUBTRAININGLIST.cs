/*
 * Keeps one SUBTRAININGLISTDTO in data, the entity's only state, made fresh and empty or from a
 * DTO the caller already has.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SUBTRAININGLIST class
    /// </summary>
    public class SUBTRAININGLIST : IEntity<SUBTRAININGLISTDTO>
    {
        #region Constructors
        public SUBTRAININGLIST()
        {
            data = new SUBTRAININGLISTDTO();
        }
        public SUBTRAININGLIST(SUBTRAININGLISTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SUBTRAININGLISTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
