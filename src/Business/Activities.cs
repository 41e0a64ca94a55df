using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Activities class
    /// </summary>
	public class Activities : IEntity<ActivitiesDTO>
    {
        #region Constructors
        public Activities()
        {
            data = new ActivitiesDTO();
        }
        public Activities(ActivitiesDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Loads by ACT_Code, the code employees and breaks refer to (the key is ACT_Id).
        /// </summary>
        public Activities(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<ActivitiesDTO>(null, null, null, "WHERE ACT_Code = @code", null, new DataParameter("code", code, DataParameter.ParamDirection.Input));
        }
        #endregion
        #region Properties
        public ActivitiesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
