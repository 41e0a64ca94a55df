/*
 * Maps one row of the Zones table, keyed by the integer ZON_Id, with code, name, colour and a
 * nullable external flag. It derives from BaseKeyWrite, and its constructor seeds the flag and the
 * id so a new zone starts with defined values.
 */
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
	[TableMapping("Zones", null, null)]
	[Entity(typeof(Business.Zones))]
    public class ZonesDTO : BaseKeyWrite<ZonesDTO>, IZonesDTO
	{
		

		#region Constructors

        public ZonesDTO()
            : base()
        {
            // Gives the nullable flag a non-null start, so a new zone reads 'N' instead of null.
            ZON_External = 'N';
            // Equals the int default; the key stays 0 until it is assigned or loaded.
            ZON_Id = 0;
		}

		#endregion

		#region Properties

		[TableUniqueKey()]
        [DataMapping("ZON_Id", true)]
        public int ZON_Id { get; set; }
		[DataMapping("ZON_Code", true)]
		public string ZON_Code { get; set; }
		[DataMapping("ZON_Name", true)]
		public string ZON_Name { get; set; }
		[DataMapping("ZON_Colour", true)]
		public string ZON_Colour { get; set; }
		[DataMapping("ZON_External", true)]
        public char? ZON_External { get; set; }
		#endregion
	}
}
