/*
 * Maps one row of the COST CENTRE TARGET table to a serializable object, with one property per
 * column named in its DataMapping attribute. The string constructor creates a target for a given
 * cost centre code. The parameterless one leaves every column at its default.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("COST CENTRE TARGET")]
    [Entity(typeof(COSTCENTRETARGET))]
    [Serializable]
    public class COSTCENTRETARGETDTO : BaseObject<COSTCENTRETARGETDTO>,  ICOSTCENTRETARGETDTO
    {

        [TableUniqueKey]
        [DataMapping("CCT_Code", false)]
        public Int32 CCT_Code { get; set; }

        [DataMapping("CCT_CC_Code", true)]
        public string CCT_CC_Code { get; set; }

        [DataMapping("CCT_Target", true)]
        public Int32? CCT_Target { get; set; }

        [DataMapping("CCT_Start", true)]
        public DateTime? CCT_Start { get; set; }

        [DataMapping("CCT_Finish", true)]
        public DateTime? CCT_Finish { get; set; }

        public COSTCENTRETARGETDTO()
        {
        }
        public COSTCENTRETARGETDTO(string parentKey)
            : this()
        {
            this.CCT_CC_Code = parentKey;
            // A zero target and the same fixed early date for Start and Finish mean a target built
            // this way has no null values.
            CCT_Target = 0;
            CCT_Start = new DateTime(1900, 1, 1);
            CCT_Finish = new DateTime(1900, 1, 1);
        }
    }

}
