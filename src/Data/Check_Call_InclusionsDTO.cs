/*
 * Maps a Check_Call_Inclusions row that pairs a parent CCI_CTE_Id with an ABR type string and an
 * int ABR code. Both int columns are non-nullable, so a parent or code that was never set reads as
 * 0.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("Check_Call_Inclusions", null, null)]
    [Entity(typeof(Check_Call_Inclusions))]
    public class Check_Call_InclusionsDTO : BaseObject<Check_Call_InclusionsDTO>, iTimeBusinessLayer.IData.ICheck_Call_InclusionsDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("CCI_Id", false, false, null, null)]
        public int CCI_Id { get; set; }
        // Parent Key
        [DataMapping("CCI_CTE_Id", true, false, null, null)]
        public int CCI_CTE_Id { get; set; }
        [DataMapping("CCI_ABR_Type", true, false, null, null)]
        public string CCI_ABR_Type { get; set; }
        [DataMapping("CCI_ABR_Code", true, false, null, null)]
        public int CCI_ABR_Code { get; set; }
        public Check_Call_InclusionsDTO()
        {
        }   
    }
}
