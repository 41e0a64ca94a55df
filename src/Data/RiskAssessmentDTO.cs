/*
 * Holds one row of the "Risk Assessment" table, one property per mapped column, and links it to
 * the RiskAssessment business type through the Entity attribute. It has an integer key, a nullable
 * clock number, a date range, a type and detail text, and a nullable integer code.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using System.ComponentModel.DataAnnotations;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// This is the TableMappingAttribte that is used to get the table where this object is going to get 
    /// the data from the Database.
    /// </summary>
    [TableMapping("Risk Assessment")]
    [Entity(typeof(iTimeBusinessLayer.Business.RiskAssessment))]
    public class RiskAssessmentDTO : BaseObject<RiskAssessmentDTO>, IRiskAssessmentDTO
    {
        [TableUniqueKey]
        [DataMapping("RIS_Id",false)]
        public int RIS_Id {
            get;set;
        } 
        [DataMapping("RIS_Clock_No",true)]
        public int? RIS_Clock_No {
            get;set;
        }
        [DataMapping("RIS_DateFrom",true)]
        public DateTime? RIS_DateFrom {
            get;set;
        }
        [DataMapping("RIS_DateTo",true)]
        public DateTime? RIS_DateTo {
            get;set;
        }
        [DataMapping("RIS_Type",true)]
        public string RIS_Type {
            get;set;
        }
        [DataMapping("RIS_Detail",true)]
        public string RIS_Detail {
            get;set;
        }
        [DataMapping("RIS_Code",true)]
        public int? RIS_Code {
            get;set;
        }
        public RiskAssessmentDTO() :
            base()
        {
        }
        /// <summary>
        /// Runs the parameterless constructor first through this(), then sets only RIS_Clock_No;
        /// the key and every other column keep their defaults.
        /// </summary>
        public RiskAssessmentDTO(int clockNo) :
            this()
        {
            RIS_Clock_No = clockNo;
        }
    }
}
