/*
 * Represents one Patrol_Link_Action2Button row as an integer PBA ID and a string PAB code, both
 * marked TableUniqueKey and DataMapping true, and is linked to Business.Patrol_Link_Action2Button
 * through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Patrol_Link_Action2Button")]
    [Entity(typeof(Business.Patrol_Link_Action2Button))]
    public class Patrol_Link_Action2ButtonDTO : BaseObject<Patrol_Link_Action2ButtonDTO>, IData.IPatrol_Link_Action2ButtonDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("PLA2B_PBA_ID", true)]
        public int PLA2B_PBA_ID { get; set; }

        /// <summary>
        /// The string code stays null until it is set, while the ID defaults to 0.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("PLA2B_PAB_Code", true)]
        public string PLA2B_PAB_Code { get; set; }
    }
}
