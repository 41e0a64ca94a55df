/*
 * Represents one Patrol_Link_Route2Location row as two integer IDs marked TableUniqueKey plus a
 * sequence number, and is linked to Business.Patrol_Link_Route2Location through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Patrol_Link_Route2Location")]
    [Entity(typeof(Business.Patrol_Link_Route2Location))]
    public class Patrol_Link_Route2LocationDTO : BaseObject<Patrol_Link_Route2LocationDTO>, IData.IPatrol_Link_Route2LocationDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("PLR2L_PAR_ID", true)]
        public int PLR2L_PAR_ID { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("PLR2L_PAL_ID", true)]
        public int PLR2L_PAL_ID { get; set; }

        /// <summary>
        /// This is the only property here without TableUniqueKey; it is mapped like the IDs and
        /// defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.DataMapping("PLR2L_SequenceNum", true)]
        public int PLR2L_SequenceNum { get; set; }
    }
}
