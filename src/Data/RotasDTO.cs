/*
 * Carries one row of the Rotas table as a plain property bag. Each property is tied by a
 * DataMapping attribute to the column of the same name, and ROT_Code is marked as the unique key.
 * The Entity attribute links the class to the business type Rotas. The only logic is the
 * constructor, which fills in defaults so that a new instance starts with set values instead of
 * nulls or zeros in those fields.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.Rotas))]
    [TableMappingAttribute("Rotas")]
    public class RotasDTO : iTimeBusinessLayer.Helper.BaseKeyWrite<RotasDTO>, IRotasDTO
    {
        /// <summary>
        /// The defaults apply only to a fresh instance, and anything loaded afterwards overwrites
        /// them. ROT_Date takes the local clock time at construction, so instances built at
        /// different moments get different dates. ROT_Days starts at 7 and ROT_RotationLength at 1,
        /// while ROT_Flexi_Carry and both WRD counters start at 0.
        /// </summary>
        public RotasDTO()
        {
            ROT_Current_WRD_No = 0;
            // This flag is a char rather than a bool, and a new rota starts with 'N'.
            ROT_IsRSASiteRota = 'N';
            ROT_Previous_WRD_No = 0;
            ROT_RotationLength = 1;
            ROT_RotationLevel = 0;
            ROT_Days = 7;
            ROT_Date = DateTime.Now;
            ROT_Flexi_Carry = 0;
        }

        /// <summary>
        /// ROT_Code is a string key, so it stays null until it is set, because the constructor
        /// gives it no default.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ROT_Code", true, false)]
        public string ROT_Code { get; set; }

        [DataMapping("ROT_Name", true, false)]
        public string ROT_Name { get; set; }

        [DataMapping("ROT_Date", true, false)]
        public DateTime? ROT_Date { get; set; }

        [DataMapping("ROT_Days", true, false)]
        public int? ROT_Days { get; set; }

        [DataMapping("ROT_OGW_Code", true, false)]
        public string ROT_OGW_Code { get; set; }

        [DataMapping("ROT_Flexi_Period", true, false)]
        public string ROT_Flexi_Period { get; set; }

        [DataMapping("ROT_Flexi_Min", true, false)]
        public int? ROT_Flexi_Min { get; set; }

        [DataMapping("ROT_Flexi_Max", true, false)]
        public int? ROT_Flexi_Max { get; set; }

        [DataMapping("ROT_Flexi_Carry", true, false)]
        public int? ROT_Flexi_Carry { get; set; }

        [DataMapping("ROT_Current_WKD", true, false)]
        public string ROT_Current_WKD { get; set; }

        [DataMapping("ROT_CMP_Code", true, false)]
        public string ROT_CMP_Code { get; set; }

        /// <summary>
        /// Unlike the nullable int fields, this char and the int rotation and WRD fields below are
        /// value types, so they can never hold null.
        /// </summary>
        [DataMapping("ROT_IsRSASiteRota", true, false)]
        public char ROT_IsRSASiteRota { get; set; }
        [DataMapping("ROT_Custom1", true, false)]
        public string ROT_Custom1 { get; set; }
        [DataMapping("ROT_Custom2", true, false)]
        public string ROT_Custom2 { get; set; }
        [DataMapping("ROT_Custom3", true, false)]
        public string ROT_Custom3 { get; set; }
        [DataMapping("ROT_Custom4", true, false)]
        public string ROT_Custom4 { get; set; }
        [DataMapping("ROT_Custom5", true, false)]
        public string ROT_Custom5 { get; set; }
        [DataMapping("ROT_Custom6", true, false)]
        public string ROT_Custom6 { get; set; }
        [DataMapping("ROT_Custom7", true, false)]
        public string ROT_Custom7 { get; set; }
        [DataMapping("ROT_Custom8", true, false)]
        public string ROT_Custom8 { get; set; }
        [DataMapping("ROT_Custom9", true, false)]
        public string ROT_Custom9 { get; set; }
        [DataMapping("ROT_Custom10", true, false)]
        public string ROT_Custom10 { get; set; }
        [DataMapping("ROT_RotationLength", true, false)]
        public int ROT_RotationLength { get; set; }
        [DataMapping("ROT_RotationLevel", true, false)]
        public int ROT_RotationLevel { get; set; }
        [DataMapping("ROT_RotationLevelAlias", true, false)]
        public string ROT_RotationLevelAlias { get; set; }
        [DataMapping("ROT_RotationParentRota", true, false)]
        public string ROT_RotationParentRota { get; set; }

        [DataMapping("ROT_Current_WRD_No", true, false)]
        public int ROT_Current_WRD_No { get; set; }
        [DataMapping("ROT_Previous_WRD_No", true, false)]
        public int ROT_Previous_WRD_No { get; set; }
    }
}
