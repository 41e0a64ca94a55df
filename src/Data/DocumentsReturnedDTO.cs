using System;
using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - DocumentsReturned

    /// <summary>
    /// This class is used to manipulate the data in DocumentsReturned
    /// </summary>
    [TableMapping("Documents Returned")]
    [Entity(typeof(DocumentsReturned))]
    public class DocumentsReturnedDTO : BaseObject<DocumentsReturnedDTO>, IDocumentsReturnedDTO
    {
        #region Constructors

        /// <summary>
        /// The work schedule code starts as an empty string rather than null, so a document saved
        /// without a schedule stores an empty code, not a null.
        /// </summary>
        public DocumentsReturnedDTO()
        {
            DOR_WKD_Code = "";

        }
        #endregion

        /// <summary>
        /// Gets or sets document record id
        /// </summary>
        [TableUniqueKey]
        [DataMapping("DOR_Id", false, false)]
        public int DOR_Id { get; set; }

        /// <summary>
        /// Gets or sets clock number
        /// </summary>
        [DataMapping("DOR_Clock_No")]
        public int? DOR_Clock_No { get; set; }

        /// <summary>
        /// Gets or sets shift date
        /// </summary>
        [DataMapping("DOR_Shift_Date")]
        public DateTime? DOR_Shift_Date { get; set; }

        /// <summary>
        /// Gets or sets Document Code
        /// </summary>
        [DataMapping("DOR_DOC_Code")]
        public int? DOR_DOC_Code { get; set; }

        /// <summary>
        /// Gets or sets Work Schedule
        /// </summary>
        [DataMapping("DOR_WKD_Code")]
        public string DOR_WKD_Code { get; set; }
    }
    #endregion
}
