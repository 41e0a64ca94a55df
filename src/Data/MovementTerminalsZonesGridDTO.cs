/*
 * Extends MovementDTO with a terminal name and a zone name, keeping the Movement table mapping but
 * tying the class to the MovementTerminalsZonesGrid business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using iTimeLanguage;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Movement", null, null)]
    [Entity(typeof(MovementTerminalsZonesGrid))]
    public class MovementTerminalsZonesGridDTO : MovementDTO, IMovementTerminalsZonesGridDTO
    {

        /// <summary>
        /// The fourth DataMapping argument names Terminals here and Zones below, marking these
        /// columns as coming from a table other than Movement.
        /// </summary>
        [DataMapping("TER_Name", true, false, "Terminals", null)]
        public string TER_Name { get; set; }

        [DataMapping("ZON_Name", true, false, "Zones", null)]
        public string ZON_Name { get; set; }

        public MovementTerminalsZonesGridDTO() : base()
        {
        }

    }
}
