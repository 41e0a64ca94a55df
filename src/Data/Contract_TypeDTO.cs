/*
 * Maps a row of the Contract_Type table, keyed on the integer CNT_Id, to a contract type's code
 * and description; the code is a separate string column and not the key.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    #region Contract Type
    [TableMapping("Contract_Type")]
    [Entity(typeof(iTimeBusinessLayer.Business.Contract_Type))]
    public class Contract_TypeDTO : BaseObject<Contract_TypeDTO>, IContract_TypeDTO
    {
        #region Field Mappings
        [TableUniqueKey()]
        [DataMapping("CNT_Id", false)]
        public int CNT_Id { get; set; }


        [DataMapping("CNT_Code", true)]
        public string CNT_Code { get; set; }


        [DataMapping("CNT_Description", true)]
        public string CNT_Description { get; set; }
        #endregion
    }
    #endregion
}
