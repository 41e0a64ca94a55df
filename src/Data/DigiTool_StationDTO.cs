/*
 * Describes one DigiTool_Station row as attributed properties: an integer DIS_ID key, a
 * description, an integer DIS_Port and a telephone number.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("DigiTool_Station")]
    [Entity(typeof(DigiTool_Station))]
    public class DigiTool_StationDTO : BaseObject<DigiTool_StationDTO>, IDigiTool_StationDTO
    {
        [TableUniqueKey]
        [DataMapping("DIS_ID", false, false)]
        public int DIS_ID { get; set; }

        [DataMapping("DIS_Desc", true, false)]
        public string DIS_Desc { get; set; }

        [DataMapping("DIS_Port", true, false)]
        public int DIS_Port { get; set; }

        /// <summary>
        /// Held as a string, so leading zeros and separators in the number are kept as entered.
        /// </summary>
        [DataMapping("DIS_TelephoneNumber", true, false)]
        public string DIS_TelephoneNumber { get; set; }

        public DigiTool_StationDTO()
        {
        }
    }
}
