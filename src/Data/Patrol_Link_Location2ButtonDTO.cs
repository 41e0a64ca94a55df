/*
 * Represents one Patrol_Link_Location2Button row as an integer PAL ID and a string PAB code, both
 * marked TableUniqueKey and DataMapping true, and is linked to
 * Business.Patrol_Link_Location2Button through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Patrol_Link_Location2Button")]
    [Entity(typeof(Business.Patrol_Link_Location2Button))]
    public class Patrol_Link_Location2ButtonDTO : BaseObject<Patrol_Link_Location2ButtonDTO>, IData.IPatrol_Link_Location2ButtonDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("PLL2B_PAL_ID", true)]
        public int PLL2B_PAL_ID { get; set; }

        /// <summary>
        /// The string code stays null until it is set, while the ID defaults to 0.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("PLL2B_PAB_Code", true)]
        public string PLL2B_PAB_Code { get; set; }
    }
}
