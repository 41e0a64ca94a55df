using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using isys.Common.Data.DataLayer;
using isys.Common.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Internal, so only this assembly can create it. It holds only a new empty DTO.
    /// </summary>
    internal class AttgridGetAbsenceTotal : IEntity<AttgridGetAbsenceTotalDTO>
    {
        #region Constructors

        public AttgridGetAbsenceTotal()
        {
            data = new AttgridGetAbsenceTotalDTO();
        }       
        #endregion Constructors

        public AttgridGetAbsenceTotalDTO data { get; set; }       
    }
}
