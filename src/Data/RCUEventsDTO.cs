/*
 * Maps rows of the "RCU Events" table: an int key, an event string and an RCU_KVP string. It
 * derives from BaseObject rather than BaseKeyWrite, and its setters store values unchecked.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;
using iTimeBusinessLayer;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("RCU Events", null)]
    [Entity(typeof(RCUEvents))]
    public class RCUEventsDTO : welrobex.Common.Data.BaseObject<RCUEventsDTO>, IRCUEventsDTO
    {
        #region Methods and Properties
        #region Event_Id
        /// <summary>
        /// The second mapping argument is false here, as on the key of every BaseObject-derived DTO
        /// in this document. The other two properties use true.
        /// </summary>
        private int _Event_Id;
        [TableUniqueKey]
        [DataMapping("Event_Id", false, false)]
        public int Event_Id
        {
            get
            {
                return this._Event_Id;
            }
            set
            {
                
                this._Event_Id = value;
            }
        }
        #endregion

        #region Event
        private string _Event;
        [DataMapping("Event", true, false)]
        public string Event
        {
            get
            {
                return this._Event;
            }
            set
            {
                
                this._Event = value;
            }
        }
        #endregion

        #region RCU_KVP
        /// <summary>
        /// Kept as one opaque string of any length, null allowed. This class does not parse or
        /// split it.
        /// </summary>
        private string _RCU_KVP;
        [DataMapping("RCU_KVP", true, false)]
        public string RCU_KVP
        {
            get
            {
                return this._RCU_KVP;
            }
            set
            {
                
                this._RCU_KVP = value;
            }
        }
        #endregion


        #endregion
    }
}
