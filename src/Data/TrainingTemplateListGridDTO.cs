/*
 * Extends the Training Template List row with columns tagged by three other table names: Training
 * List, SUB TRAINING LIST and Training Review Type. It also adds one untagged TrainingExists
 * value, so a single object carries a template row alongside those related fields.
 */
using System;
using System.Collections.Generic;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.TrainingTemplateListGrid))]
    [TableMappingAttribute("Training Template List")]
    public class TrainingTemplateListGridDTO : TrainingTemplateListDTO, ITrainingTemplateListGridDTO
    {
        public TrainingTemplateListGridDTO()
        {
        }


        /// <summary>
        /// The codes here are non-nullable ints, so an unset code reads as 0. The name, TCP and
        /// duration columns are strings and can be null.
        /// </summary>
        [DataMapping("TRL_Code", true, false, "Training List")]
        public int TRL_Code { get; set; }


        [DataMapping("TRL_Name", true, false, "Training List")]
        public string TRL_Name { get; set; }


        [DataMapping("TRL_TCP_Code", true, false, "Training List")]
        public string TRL_TCP_Code { get; set; }


        [DataMapping("TRL_Duration", true, false, "Training List")]
        public string TRL_Duration { get; set; }


        [DataMapping("STR_Code", true, false, "SUB TRAINING LIST")]
        public int STR_Code { get; set; }


        [DataMapping("STR_Name", true, false, "SUB TRAINING LIST")]
        public string STR_Name { get; set; }


        [DataMapping("STR_TCP_Code", true, false, "SUB TRAINING LIST")]
        public string STR_TCP_Code { get; set; }


        [DataMapping("STR_Duration", true, false, "SUB TRAINING LIST")]
        public string STR_Duration { get; set; }


        [DataMapping("TRT_Code", true, false, "Training Review Type")]
        public int TRT_Code { get; set; }


        [DataMapping("TRT_Name", true, false, "Training Review Type")]
        public string TRT_Name { get; set; }


        /// <summary>
        /// TrainingExists is an int, not a bool, and it has no table tag.
        /// </summary>
        [DataMapping("TrainingExists", true, false)]
        public int TrainingExists { get; set; }

    }
}
