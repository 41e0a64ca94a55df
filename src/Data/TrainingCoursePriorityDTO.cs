/*
 * Holds one row of the "Training Course Priority" table as a plain property bag, with TCP_Code as
 * its only property marked TableUniqueKeyAttribute and the Entity attribute tying it to
 * TrainingCoursePriority. The constructor fills the three colour strings, so a new instance
 * carries those values instead of null.
 */
using welrobex.Common.Data.DataAttributes;

using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training Course Priority", null, null)]
    [Entity(typeof(TrainingCoursePriority))]
    public class TrainingCoursePriorityDTO : welrobex.Common.Data.BaseObject<TrainingCoursePriorityDTO>, ITrainingCoursePriorityDTO
    {
        #region Properties

        [TableUniqueKeyAttribute]
        [DataMapping("TCP_Code", false, false, null, null)]
        public int TCP_Code { get; set; }

        [DataMapping("TCP_Priority_Code", true, false, null, null)]
        public string TCP_Priority_Code { get; set; }

        [DataMapping("TCP_Name", true, false, null, null)]
        public string TCP_Name { get; set; }

        [DataMapping("TCP_Background_Colour", true, false, null, null)]
        public string TCP_Background_Colour { get; set; }

        [DataMapping("TCP_Text_Colour", true, false, null, null)]
        public string TCP_Text_Colour { get; set; }

        /// <summary>
        /// Nullable char, so an unset indicator stays null rather than '\0'.
        /// </summary>
        [DataMapping("TCP_Indicator_Text", true, false, null, null)]
        public char? TCP_Indicator_Text { get; set; }

        [DataMapping("TCP_Indicator_Colour", true, false, null, null)]
        public string TCP_Indicator_Colour { get; set; }

        #endregion

        #region Contructors

        /// <summary>
        /// Only the colour strings get values here; TCP_Priority_Code, TCP_Name and
        /// TCP_Indicator_Text start null and TCP_Code starts at 0.
        /// </summary>
        public TrainingCoursePriorityDTO()
        {
            TCP_Background_Colour = "16777215";
            TCP_Text_Colour = "0";
            TCP_Indicator_Colour = "0";
        }


        #endregion
    }
}
