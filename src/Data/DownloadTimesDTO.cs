/*
 * Row type for the DownloadTimes table. Each property carries the column it maps to, and dlt_id is
 * marked as the unique key. Deriving from BaseObject<DownloadTimesDTO> and implementing
 * IDownloadTimesDTO lets the shared data layer and the business code work with it.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("DownloadTimes", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.DownloadTimes))]
    
    public class DownloadTimesDTO : welrobex.Common.Data.BaseObject<DownloadTimesDTO>, iTimeBusinessLayer.IData.IDownloadTimesDTO
    {
        #region Properties
        [DataMapping("dlt_id", false)]
        [TableUniqueKey]
        public int dlt_id { get; set; }

        [DataMapping("dlt_time")]
        public DateTime dlt_time { get; set; }

        [DataMapping("dlt_type")]
        public string dlt_type { get; set; }

        [DataMapping("dlt_day")]
        public string dlt_day { get; set; }

        /// <summary>
        /// This is the only column here without the dlt_ prefix, and the property keeps the
        /// column's exact name.
        /// </summary>
        [DataMapping("DLD_Group_Description")]
        public string DLD_Group_Description { get; set; }
        #endregion
    }
}
