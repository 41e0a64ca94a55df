using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using isys.Common.Data.DataLayer;
using isys.Common.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Holder for an AttgridgetDataDTO with no load or save logic.
    /// </summary>
    public class AttgridgetData : IEntity<AttgridgetDataDTO>
    {
        #region Constructors

        public AttgridgetData()
        {
            data = new AttgridgetDataDTO();
        }
        #endregion Constructors

        public AttgridgetDataDTO data { get; set; }
    }
}
