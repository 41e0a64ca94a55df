/*
 * Wraps a Link_CMP2EXTDTO in the IEntity contract, with no rules or save logic of its own. Besides
 * the empty and DTO constructors, it can load a link by its two codes.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2EXT class
    /// </summary>
	public class Link_CMP2EXT : IEntity<Link_CMP2EXTDTO>
    {
        #region Constructors
        public Link_CMP2EXT()
        {
            data = new Link_CMP2EXTDTO();
        }
        public Link_CMP2EXT(Link_CMP2EXTDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// Both values go in as bound parameters and must match LC2EXT_CMP_Code and LC2EXT_EXT_Code
        /// together in one row.
        /// </summary>
        public Link_CMP2EXT(string company, string code)
        {
            data = DataLayer.GetDataLayer.GetObject<Link_CMP2EXTDTO>(null, null, null, "WHERE LC2EXT_CMP_Code = @company AND LC2EXT_EXT_Code = @code", null, new DataParameter("company", company, DataParameter.ParamDirection.Input), new DataParameter("code", code, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public Link_CMP2EXTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
