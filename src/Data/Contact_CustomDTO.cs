/*
 * Maps a row of the Contact_Custom table, keyed on CCU_Id, holding five free-text custom strings
 * alongside CCU_CON_Id, and builds it on BaseObject.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Contact_Custom")]
    [Entity(typeof(iTimeBusinessLayer.Business.Contact_Custom))]
    public class Contact_CustomDTO : BaseObject<Contact_CustomDTO>, IContact_CustomDTO
    {
        #region Field Mappings
        [TableUniqueKey()]
        [DataMapping("CCU_Id", false)]
        public int CCU_Id { get; set; }


        /// <summary>
        /// CCU_CON_Id is a non-nullable int, so every instance carries a value here, which reads 0
        /// until it is set.
        /// </summary>
        [DataMapping("CCU_CON_Id", true)]
        public int CCU_CON_Id { get; set; }


        [DataMapping("CCU_CustomString1", true)]
        public string CCU_CustomString1 { get; set; }


        [DataMapping("CCU_CustomString2", true)]
        public string CCU_CustomString2 { get; set; }


        [DataMapping("CCU_CustomString3", true)]
        public string CCU_CustomString3 { get; set; }


        [DataMapping("CCU_CustomString4", true)]
        public string CCU_CustomString4 { get; set; }


        [DataMapping("CCU_CustomString5", true)]
        public string CCU_CustomString5 { get; set; }

        #endregion


    }
}
