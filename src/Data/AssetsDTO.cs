using System;
using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - Assets

    /// <summary>
    /// This class is used to manipulate the data in Assets table
    /// </summary>
    [TableMapping("Assets")]
    [Entity(typeof(Assets))]
    public class AssetsDTO : BaseObject<AssetsDTO>, IAssetsDTO
    {
        /// <summary>
        /// Gets or sets Asset Number
        /// </summary>
        [TableUniqueKey]
        [DataMapping("AST_ClockNumber", false, false)]
        public int AST_ClockNumber { get; set; }

        /// <summary>
        /// Gets or sets Asset Badge ID
        /// </summary>
        [DataMapping("AST_Badge_Id")]
        public string AST_Badge_Id { get; set; }

        /// <summary>
        /// Gets or sets Asset Name
        /// </summary>
        [DataMapping("AST_Name")]
        public string AST_Name { get; set; }

        /// <summary>
        /// Gets or sets Asset Description
        /// </summary>
        [DataMapping("AST_Description")]
        public string AST_Description { get; set; }

        /// <summary>
        /// Gets or sets Asset Terminal Reader Flag
        /// </summary>
        [DataMapping("AST_TER_Reader")]
        public char? AST_TER_Reader { get; set; }

        /// <summary>
        /// Gets or sets Asset Logged To
        /// </summary>
        [DataMapping("AST_Logged_To")]
        public string AST_Logged_To { get; set; }

        /// <summary>
        /// Gets or sets Asset Location
        /// </summary>
        [DataMapping("AST_LOC_Code")]
        public string AST_LOC_Code { get; set; }

        /// <summary>
        /// Gets or sets Asset Terminal
        /// </summary>
        [DataMapping("AST_TER_Code")]
        public string AST_TER_Code { get; set; }

        /// <summary>
        /// Gets or sets Asset Location Date
        /// </summary>
        [DataMapping("AST_LOC_Date")]
        public DateTime? AST_LOC_Date { get; set; }
        
        /// <summary>
        /// Gets or sets Asset Location Time
        /// </summary>
        [DataMapping("AST_LOC_Time")]
        public DateTime? AST_LOC_Time { get; set; }

    }
    #endregion
}
