/*
 * Declares a class with only an empty constructor; unlike the other classes here it implements no
 * IEntity contract and holds no DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// welrobex_rsa_CheckCallSchedules_ProjectionBuild class
    /// </summary>
	public class welrobex_rsa_CheckCallSchedules_ProjectionBuild
    {
        #region Constructors

	    /// <summary>
	    /// Does no work, and an instance carries no state.
	    /// </summary>
	    public welrobex_rsa_CheckCallSchedules_ProjectionBuild()
        {
        }
        #endregion
        #region Properties

        #endregion
        #region Methods

        #endregion
    }
}
