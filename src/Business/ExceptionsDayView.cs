/*
 * Wraps an ExceptionsDayViewDTO as an IEntity built from a new or supplied DTO.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class ExceptionsDayView : IEntity<ExceptionsDayViewDTO>
    {
        #region Constructors

        public ExceptionsDayView()
        {
            data = new ExceptionsDayViewDTO();
        }

        public ExceptionsDayView(ExceptionsDayViewDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// An instance method rather than a constructor: it returns the DTO read by id from the
        /// DataLayer and leaves data untouched, so callers must assign the result themselves.
        /// </summary>
        public ExceptionsDayViewDTO GetInstance(int id)
        {
            return DataLayer.GetDataLayer.GetObject<ExceptionsDayViewDTO>(id);
        }
        #endregion Constructors

        public  ExceptionsDayViewDTO data { get; set; }
    }
}
