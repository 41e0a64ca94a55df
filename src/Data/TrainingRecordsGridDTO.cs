/*
 * Extends TrainingDTO with eight added properties: a name and two colour strings, an indicator
 * char, three more names and a Trainer string. The class repeats the "Training" TableMapping and
 * adds no key attribute of its own. Seven of the eight added properties carry a fourth mapping
 * argument naming another table, while Trainer has none. Each setter stores its value unchanged.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using System.Collections.Generic;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Training", null)]
    [Entity(typeof(TrainingRecordsGrid))]
    public class TrainingRecordsGridDTO : TrainingDTO, ITrainingRecordsGridDTO
    {
        #region Methods and Properties
        #region TCP_Name
        /// <summary>
        /// The first of four properties tagged "Training Course Priority", null until assigned.
        /// </summary>
        private string _TCP_Name;
        [DataMapping("TCP_Name", true, false, "Training Course Priority")]
        public string TCP_Name
        {
            get
            {
                return this._TCP_Name;
            }
            set
            {
                           
                this._TCP_Name = value;
            }
        }
        #endregion



        #region TCP_Background_Colour
        /// <summary>
        /// A colour held as plain text. This class does not parse it or check that it is a valid
        /// colour.
        /// </summary>
        private string _TCP_Background_Colour;
        [DataMapping("TCP_Background_Colour", true, false, "Training Course Priority")]
        public string TCP_Background_Colour
        {
            get
            {
                return this._TCP_Background_Colour;
            }
            set
            {
                           
                this._TCP_Background_Colour = value;
            }
        }
        #endregion



        #region TCP_Text_Colour
        /// <summary>
        /// The same as TCP_Background_Colour: a string stored unchanged, with no format check.
        /// </summary>
        private string _TCP_Text_Colour;
        [DataMapping("TCP_Text_Colour", true, false, "Training Course Priority")]
        public string TCP_Text_Colour
        {
            get
            {
                return this._TCP_Text_Colour;
            }
            set
            {
                           
                this._TCP_Text_Colour = value;
            }
        }
        #endregion



        #region TCP_Indicator_Text
        /// <summary>
        /// Despite the Text suffix, a nullable char, so it holds at most one character or null.
        /// </summary>
        private char? _TCP_Indicator_Text;
        [DataMapping("TCP_Indicator_Text", true, false, "Training Course Priority")]
        public char? TCP_Indicator_Text
        {
            get
            {
                return this._TCP_Indicator_Text;
            }
            set
            {
                           
                this._TCP_Indicator_Text = value;
            }
        }
        #endregion



        #region TRL_Name
        /// <summary>
        /// Tagged "Training List". STR_Name and TRT_Name follow, tagged "SUB TRAINING LIST" and
        /// "Training Review Type".
        /// </summary>
        private string _TRL_Name;
        [DataMapping("TRL_Name", true, false, "Training List")]
        public string TRL_Name
        {
            get
            {
                return this._TRL_Name;
            }
            set
            {
                           
                this._TRL_Name = value;
            }
        }
        #endregion



        #region STR_Name
        /// <summary>
        /// The tag is written in capitals as "SUB TRAINING LIST" and is passed to the mapping
        /// exactly as written.
        /// </summary>
        private string _STR_Name;
        [DataMapping("STR_Name", true, false, "SUB TRAINING LIST")]
        public string STR_Name
        {
            get
            {
                return this._STR_Name;
            }
            set
            {
                           
                this._STR_Name = value;
            }
        }
        #endregion



        #region TRT_Name
        private string _TRT_Name;
        [DataMapping("TRT_Name", true, false, "Training Review Type")]
        public string TRT_Name
        {
            get
            {
                return this._TRT_Name;
            }
            set
            {
                           
                this._TRT_Name = value;
            }
        }
        #endregion



        #region Trainer
        /// <summary>
        /// The only added property without a fourth mapping argument, stored as a plain string.
        /// </summary>
        private string _Trainer;
        [DataMapping("Trainer", true, false)]
        public string Trainer
        {
            get
            {
                return this._Trainer;
            }
            set
            {
                           
                this._Trainer = value;
            }
        }
        #endregion
        #endregion


    }
}
