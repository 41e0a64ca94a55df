/*
 * Maps one row of the Link_CMP2JOB table, tying a string CMP code to an integer JOB ID. Both are
 * unique-key parts, so the pair identifies the row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2JOB", null, null)]
    [Entity(typeof(Business.Link_CMP2JOB))]
    public class Link_CMP2JOBDTO : BaseObject<Link_CMP2JOBDTO>, ILink_CMP2JOBDTO
    {
        #region Constructors

        public Link_CMP2JOBDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2JOB_CMP_Code",true)]
        public string LC2JOB_CMP_Code { get; set; }
        /// <summary>
        /// Starts at 0, as the empty constructor assigns nothing.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2JOB_JOB_ID",true)]
        public int LC2JOB_JOB_ID { get; set; }
        #endregion
    }
}
