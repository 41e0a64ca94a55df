/*
 * Row type for DownloadTimes_Detail, keyed on DLD_ID, with each property bound to the column named
 * in its DataMapping attribute.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("DownloadTimes_Detail", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.DownloadTimes_Detail))]
    
    public class DownloadTimes_DetailDTO : welrobex.Common.Data.BaseObject<DownloadTimes_DetailDTO>, iTimeBusinessLayer.IData.IDownloadTimes_DetailDTO
    {
        #region Properties
        [DataMapping("DLD_ID", false)]
        [TableUniqueKey]
        public int DLD_ID { get; set; }

        /// <summary>
        /// An int read from the DLT_FK_ID column; nothing in this class checks that a matching
        /// download-time row exists.
        /// </summary>
        [DataMapping("DLT_FK_ID")]
        public int DLT_FK_ID { get; set; }

        [DataMapping("DLD_TER_Code")]
        public string DLD_TER_Code { get; set; }
        #endregion
    }
}
