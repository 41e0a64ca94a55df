/*
 * Describes one Education row for an employee, keyed by EDU_Id and linked through the nullable
 * EDU_Clock_No, with an optional date range, type and detail.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// EducationDTO
    /// </summary>
    [TableMapping("Education")]
    [Entity(typeof(Education))]
    public class EducationDTO : BaseObject<EducationDTO>, IEducationDTO
    {
        #region Primary Key

        [TableUniqueKey]
        [DataMapping("EDU_Id", false, false)]
        public int EDU_Id { get; set; }

        #endregion

        [DataMapping("EDU_Clock_No", true, false)]
        public int? EDU_Clock_No { get; set; }

        [DataMapping("EDU_DateFrom", true, false)]
        public DateTime? EDU_DateFrom { get; set; }

        /// <summary>
        /// Both ends of the range are nullable, so either end can be left unset.
        /// </summary>
        [DataMapping("EDU_DateTo", true, false)]
        public DateTime? EDU_DateTo { get; set; }

        [DataMapping("EDU_Type", true, false)]
        public string EDU_Type { get; set; }

        [DataMapping("EDU_Detail", true, false)]
        public string EDU_Detail { get; set; }

        public EducationDTO()
        {
            
        }

        /// <summary>
        /// Chains to the empty constructor and then stores the clock number; EDU_Id stays 0 and the
        /// other fields stay null.
        /// </summary>
        public EducationDTO(int clockNo) : this()
        {
            this.EDU_Clock_No = clockNo;
        }
    }
}
