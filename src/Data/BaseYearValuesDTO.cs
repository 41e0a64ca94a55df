/*
 * Carries year start and end dates, an end-of-year text and a rolling-12-month flag; it has no
 * table or column mapping attributes, only the Entity link.
 */
using System;
using welrobex.Common.Data;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(BaseYearValues))]
    public class BaseYearValuesDTO : IBaseYearValuesDTO
    {
        public DateTime YearDateBegin { get; set; }
        public DateTime YearDateEnd { get; set; }
        public string EndOfYearText { get; set; }
        public bool IsRolling12Month { get; set; }
    }
}
