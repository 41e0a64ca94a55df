/*
 * Holds one row of the "Training List" table, keyed by TRL_Code. The cycle, review type code,
 * priority code and duration are each paired with a char Enforce flag, and the constructor sets
 * all four flags to 'N' along with zero availability and a cycle of "0". The name, duration, the
 * two code strings and the ten custom strings get no default and start null.
 */
using System.Collections.Generic;
using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training List", null, null)]
    [Entity(typeof(TrainingList))]
    public class TrainingListDTO : welrobex.Common.Data.BaseObject<TrainingListDTO>, ITrainingListDTO
    {
        #region Properties

        [TableUniqueKeyAttribute]
        [DataMapping("TRL_Code", false, false, null, null)]
        public int TRL_Code { get; set; }

        [DataMapping("TRL_Name", true, false, null, null)]
        public string TRL_Name { get; set; }

        /// <summary>
        /// A string, so its constructor default is the text "0", not a number.
        /// </summary>
        [DataMapping("TRL_Training_Cycle", true, false, null, null)]
        public string TRL_Training_Cycle { get; set; }
        [DataMapping("TRL_Training_Cycle_Enforce", true, false, null, null)]
        public char TRL_Training_Cycle_Enforce { get; set; }

        /// <summary>
        /// Stored as a string here, while TrainingDTO holds TRN_TRT_Code as an int?.
        /// </summary>
        [DataMapping("TRL_TRT_Code", true, false, null, null)]
        public string TRL_TRT_Code { get; set; }

        [DataMapping("TRL_TRT_Enforce", true, false, null, null)]
        public char TRL_TRT_Enforce { get; set; }
        
        /// <summary>
        /// Also a string, while TrainingDTO holds TRN_TCP_Code as an int?.
        /// </summary>
        [DataMapping("TRL_TCP_Code", true, false, null, null)]
        public string TRL_TCP_Code { get; set; }

        [DataMapping("TRL_TCP_Enforce", true, false, null, null)]
        public char TRL_TCP_Enforce { get; set; }

        [DataMapping("TRL_Custom1", true, false, null, null)]
        public string TRL_Custom1 { get; set; }

        [DataMapping("TRL_Custom2", true, false, null, null)]
        public string TRL_Custom2 { get; set; }

        [DataMapping("TRL_Custom3", true, false, null, null)]
        public string TRL_Custom3 { get; set; }

        [DataMapping("TRL_Custom4", true, false, null, null)]
        public string TRL_Custom4 { get; set; }

        [DataMapping("TRL_Custom5", true, false, null, null)]
        public string TRL_Custom5 { get; set; }

        [DataMapping("TRL_Custom6", true, false, null, null)]
        public string TRL_Custom6 { get; set; }

        [DataMapping("TRL_Custom7", true, false, null, null)]
        public string TRL_Custom7 { get; set; }

        [DataMapping("TRL_Custom8", true, false, null, null)]
        public string TRL_Custom8 { get; set; }

        [DataMapping("TRL_Custom9", true, false, null, null)]
        public string TRL_Custom9 { get; set; }

        [DataMapping("TRL_Custom10", true, false, null, null)]
        public string TRL_Custom10 { get; set; }

        /// <summary>
        /// Non-nullable int; the constructor sets it to 0, the same as its default value.
        /// </summary>
        [DataMapping("TRL_RsaAvailability", true, false, null, null)]
        public int TRL_RsaAvailability { get; set; }

        [DataMapping("TRL_Duration", true, false, null, null)]
        public string TRL_Duration { get; set; }
        [DataMapping("TRL_Duration_Enforce", true, false, null, null)]
        public char TRL_Duration_Enforce { get; set; }
        #endregion

        #region Contructors

        /// <summary>
        /// The four Enforce flags are non-nullable chars, so without these assignments they would
        /// be '\0' instead of 'N'.
        /// </summary>
        public TrainingListDTO()
        {
            TRL_Training_Cycle_Enforce = 'N';
            TRL_TRT_Enforce = 'N';
            TRL_TCP_Enforce = 'N';
            TRL_Duration_Enforce = 'N';
            TRL_RsaAvailability = 0;
            TRL_Training_Cycle = "0";
        }

        #endregion
    }
}
