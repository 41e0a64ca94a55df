using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using isys.Common.Data.DataLayer;
using isys.Common.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Holder for a CountDTO with no business methods.
    /// </summary>
    public class Count : IEntity<CountDTO>
    {
        #region Constructors

        public Count()
        {
            data = new CountDTO();
        }
        #endregion Constructors

        public CountDTO data { get; set; }        
    }
}
