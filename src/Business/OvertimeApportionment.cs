/*
 * Wraps an OvertimeApportionmentDTO record as an entity and lets callers remove it with
 * DeleteRecord, which hands the deletion to the DTO itself.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// OvertimeApportionment class
    /// </summary>
    public class OvertimeApportionment : IEntity<OvertimeApportionmentDTO>
    {
        #region Constructors
        public OvertimeApportionment()
        {
            data = new OvertimeApportionmentDTO();
        }
        public OvertimeApportionment(OvertimeApportionmentDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public OvertimeApportionmentDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Works only through the DTO held in data, so a null data, possible through the DTO
        /// constructor, makes this call throw.
        /// </summary>
        public void DeleteRecord()
        {
            data.Delete();
        }
        #endregion
    }
}
