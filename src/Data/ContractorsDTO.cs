using System;
using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - Contractors
    /// <summary>
    /// This class is used to manipulate the data in Contractors table
    /// </summary>
    [TableMapping("Contractors")]
    [Entity(typeof(Contractors))]
    public class ContractorsDTO : BaseObject<ContractorsDTO>, IContractorsDTO
    {
        #region Constructors
        /// <summary>
        /// All six custom fields start null rather than empty, so an unset field is stored as null.
        /// </summary>
        public ContractorsDTO()
        {
            CON_CCustom1 = null;
            CON_CCustom2 = null;
            CON_CCustom3 = null;
            CON_CCustom4 = null;
            CON_CCustom5 = null;
            CON_CCustom6 = null;
            // The PDA clock-out flag starts as a single space, not an empty string or null, and
            // the stored value keeps that space.
            CON_PDA_CHK = " ";
            // A new contractor starts with the raw badge marked "N" (not in use), so
            // CON_RawBadgeID is not yet treated as active.
            CON_RawBadgeInUse = "N";
        }
        #endregion
        /// <summary>
        /// Gets or sets Contractor Payroll Number
        /// </summary>
        [TableUniqueKey]
        [DataMapping("CON_ClockNumber", false, false)]
        public int CON_ClockNumber { get; set; }

        /// <summary>
        /// Gets or sets Contractor Badge ID
        /// </summary>
        [DataMapping("CON_Badge_Id")]
        public string CON_Badge_Id { get; set; }

        /// <summary>
        /// Gets or sets Contractor name
        /// </summary>
        [DataMapping("CON_Forename")]
        public string CON_Forename { get; set; }
        
        /// <summary>
        /// Gets or sets Contractor surname
        /// </summary>
        [DataMapping("CON_Surname")]
        public string CON_Surname { get; set; }

        /// <summary>
        /// Gets or sets Contractor gender
        /// </summary>
        [DataMapping("CON_Gender")]
        public char? CON_Gender { get; set; }

        /// <summary>
        /// Gets or sets Contractor company
        /// </summary>
        [DataMapping("CON_Company")]
        public string CON_Company { get; set; }

        /// <summary>
        /// Gets or sets Contractor visiting
        /// </summary>
        [DataMapping("CON_Visiting")]
        public string CON_Visiting { get; set; }

        /// <summary>
        /// Gets or sets Contractor date leaving
        /// </summary>
        [DataMapping("CON_Date_Leaving")]
        public DateTime? CON_Date_Leaving { get; set; }

        /// <summary>
        /// Gets or sets Contractor notes
        /// </summary>
        [DataMapping("CON_Notes")]
        public string CON_Notes { get; set; }

        /// <summary>
        /// Gets or sets Contractor zone
        /// </summary>
        [DataMapping("CON_ZON_Code")]
        public string CON_ZON_Code { get; set; }

        /// <summary>
        /// Gets or sets Contractor terminal
        /// </summary>
        [DataMapping("CON_TER_Code")]
        public string CON_TER_Code { get; set; }

        /// <summary>
        /// Gets or sets Contractor terminal reader flag
        /// </summary>
        [DataMapping("CON_TER_Reader")]
        public char? CON_TER_Reader { get; set; }

        /// <summary>
        /// Gets or sets Contractor zone date
        /// </summary>
        [DataMapping("CON_ZON_Date")]
        public DateTime? CON_ZON_Date { get; set; }

        /// <summary>
        /// Gets or sets Contractor zone time
        /// </summary>
        [DataMapping("CON_ZON_Time")]
        public DateTime? CON_ZON_Time { get; set; }

        /// <summary>
        /// Gets or sets Contractor telephone number
        /// </summary>
        [DataMapping("CON_Telephone")]
        public string CON_Telephone { get; set; }

        /// <summary>
        /// Gets or sets Contractor PDA Clock Out flag
        /// </summary>
        [DataMapping("CON_PDA_CHK")]
        public string CON_PDA_CHK { get; set; }

        /// <summary>
        /// Gets or sets Contractor Custom Field One
        /// </summary>
        [DataMapping("CON_CCustom1")]
        public string CON_CCustom1 { get; set; }

        /// <summary>
        /// Gets or sets Contractor Custom Field Two
        /// </summary>
        [DataMapping("CON_CCustom2")]
        public string CON_CCustom2 { get; set; }

        /// <summary>
        /// Gets or sets Contractor Custom Field Three
        /// </summary>
        [DataMapping("CON_CCustom3")]
        public string CON_CCustom3 { get; set; }

        /// <summary>
        /// Gets or sets Contractor Custom Field Four
        /// </summary>
        [DataMapping("CON_CCustom4")]
        public string CON_CCustom4 { get; set; }

        /// <summary>
        /// Gets or sets Contractor Custom Field Five
        /// </summary>
        [DataMapping("CON_CCustom5")]
        public string CON_CCustom5 { get; set; }

        /// <summary>
        /// Gets or sets Contractor Custom Field Six
        /// </summary>
        [DataMapping("CON_CCustom6")]
        public string CON_CCustom6 { get; set; }

        /// <summary>
        /// Gets or sets Contractor raw Badge ID
        /// </summary>
        [DataMapping("CON_RawBadgeID")]
        public string CON_RawBadgeID { get; set; }

        /// <summary>
        /// Gets or sets Contractor raw badge In Use field
        /// </summary>
        [DataMapping("CON_RawBadgeInUse")]
        public string CON_RawBadgeInUse { get; set; }

        /// <summary>
        /// Gets or sets Contractor access profile
        /// </summary>
        [DataMapping("CON_ACP_Code")]
        public string CON_ACP_Code { get; set; }

        /// <summary>
        /// Gets or sets Contractor card set
        /// </summary>
        [DataMapping("CON_CardSet")]
        public int CON_CardSet { get; set; }

        /// <summary>
        /// Gets or sets Contractor card set raw badge setting
        /// </summary>
        [DataMapping("CON_CardSetRawBadge")]
        public int CON_CardSetRawBadge { get; set; }
    }
    #endregion
}
