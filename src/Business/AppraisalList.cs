/*
 * Holds one appraisal-list DTO in data, created empty or around a given DTO, with no loading or
 * saving here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AppraisalList class
    /// </summary>
	public class AppraisalList : IEntity<AppraisalListDTO>
    {
        #region Constructors
        public AppraisalList()
        {
            data = new AppraisalListDTO();
        }
        public AppraisalList(AppraisalListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AppraisalListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
