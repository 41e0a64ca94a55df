/*
 * Holds one COSTCENTRETARGET DTO in data, created empty or around a given DTO, with no loading or
 * saving here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// COSTCENTRETARGET class
    /// </summary>
	public class COSTCENTRETARGET : IEntity<COSTCENTRETARGETDTO>
    {
        #region Constructors
        public COSTCENTRETARGET()
        {
            data = new COSTCENTRETARGETDTO();
        }
        public COSTCENTRETARGET(COSTCENTRETARGETDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public COSTCENTRETARGETDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
