// ========================================================================
// TABLE - Person_Access_Schedules
// ========================================================================

using welrobex.Common.Data.DataAttributes;
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    #region Generic Interface
    #endregion

    #region Concrete Interface
    #endregion

    #region Base Class - Main Query Grid Object
    #endregion

    #region Entity Class - Generated from the Design Screen
    /// <summary>
    /// Maps the Person_Access_Schedules table: one PAS_Id key, a start and finish column for each
    /// of the seven days Monday to Sunday, giving 14 nullable DateTime properties, and a nullable
    /// char PAS_Open, 16 properties in all.
    /// </summary>
    [TableMappingAttribute("Person_Access_Schedules")]
    [Entity(typeof(Person_Access_Schedules))]
    public class Person_Access_SchedulesDTO : welrobex.Common.Data.BaseObject<Person_Access_SchedulesDTO>
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("PAS_Id", false, false)]
        public int PAS_Id { get; set; }

        /// <summary>
        /// Each day is a Start and Finish pair of DateTime? values; either side can be null on its
        /// own, since nothing here requires a finish when a start is set or checks that finish
        /// follows start.
        /// </summary>
        [DataMappingAttribute("PAS_Mon_Start", true, false)]
        public DateTime? PAS_Mon_Start { get; set; }

        [DataMappingAttribute("PAS_Mon_Finish", true, false)]
        public DateTime? PAS_Mon_Finish { get; set; }

        /// <summary>
        /// Every pair follows the PAS_&lt;Day&gt;_Start and PAS_&lt;Day&gt;_Finish spelling with
        /// three-letter day prefixes, so any lookup that builds these property names from a day
        /// prefix must match this exact spelling.
        /// </summary>
        [DataMappingAttribute("PAS_Tue_Start", true, false)]
        public DateTime? PAS_Tue_Start { get; set; }

        [DataMappingAttribute("PAS_Tue_Finish", true, false)]
        public DateTime? PAS_Tue_Finish { get; set; }

        [DataMappingAttribute("PAS_Wed_Start", true, false)]
        public DateTime? PAS_Wed_Start { get; set; }

        [DataMappingAttribute("PAS_Wed_Finish", true, false)]
        public DateTime? PAS_Wed_Finish { get; set; }

        [DataMappingAttribute("PAS_Thu_Start", true, false)]
        public DateTime? PAS_Thu_Start { get; set; }

        [DataMappingAttribute("PAS_Thu_Finish", true, false)]
        public DateTime? PAS_Thu_Finish { get; set; }

        [DataMappingAttribute("PAS_Fri_Start", true, false)]
        public DateTime? PAS_Fri_Start { get; set; }

        [DataMappingAttribute("PAS_Fri_Finish", true, false)]
        public DateTime? PAS_Fri_Finish { get; set; }

        [DataMappingAttribute("PAS_Sat_Start", true, false)]
        public DateTime? PAS_Sat_Start { get; set; }

        [DataMappingAttribute("PAS_Sat_Finish", true, false)]
        public DateTime? PAS_Sat_Finish { get; set; }

        /// <summary>
        /// Sunday is the last pair in this layout, while .NET DayOfWeek numbers Sunday as 0 and
        /// Monday as 1; mapping DayOfWeek to these pairs must therefore send 0 to the Sun pair and
        /// not to Mon.
        /// </summary>
        [DataMappingAttribute("PAS_Sun_Start", true, false)]
        public DateTime? PAS_Sun_Start { get; set; }

        [DataMappingAttribute("PAS_Sun_Finish", true, false)]
        public DateTime? PAS_Sun_Finish { get; set; }

        /// <summary>
        /// Nullable char, so it holds null when no value is present or any single character
        /// otherwise; no allowed letters are enforced here.
        /// </summary>
        [DataMappingAttribute("PAS_Open", true, false)]
        public char? PAS_Open { get; set; }

    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
