/*
 * Holds one SUBSKILLSDTO in data, created empty or taken from the caller; the class has only its
 * two constructors and that property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SUBSKILLS class
    /// </summary>
    public class SUBSKILLS : IEntity<SUBSKILLSDTO>
    {
        #region Constructors
        public SUBSKILLS()
        {
            data = new SUBSKILLSDTO();
        }
        public SUBSKILLS(SUBSKILLSDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SUBSKILLSDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
