/*
 * Describes one Documents row: an integer DOC_Code key, DOC_Name, DOC_Info text and a nullable
 * integer DOC_Type.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;


namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// DocumentsDTO
    /// </summary>
    [TableMapping("Documents")]
    [Entity(typeof(Documents))]
    public class DocumentsDTO : BaseObject<DocumentsDTO>, IDocumentsDTO
    {
        #region Primary Key

        [TableUniqueKey]
        [DataMapping("DOC_Code", false, false)]
        public int DOC_Code { get; set; }

        #endregion

        [DataMapping("DOC_Name", true, false)]
        public string DOC_Name { get; set; }

        [DataMapping("DOC_Info", true, false)]
        public string DOC_Info { get; set; }

        [DataMapping("DOC_Type", true, false)]
        public int? DOC_Type { get; set; }

        /// <summary>
        /// Only DOC_Info gets a starting value, an empty string, so reading it on a new document
        /// gives "" while DOC_Name and DOC_Type stay null.
        /// </summary>
        public DocumentsDTO()
        {
            DOC_Info = "";
        }
    }
}
