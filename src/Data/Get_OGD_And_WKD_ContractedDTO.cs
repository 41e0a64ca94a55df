/*
 * Carries an OGD_Contracted char and a Contracted double, tagged with an Entity attribute naming
 * Get_OGD_And_WKD_Contracted and implementing IGet_OGD_And_WKD_ContractedDTO.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
	[Entity(typeof(Get_OGD_And_WKD_Contracted))]
	public class Get_OGD_And_WKD_ContractedDTO : IGet_OGD_And_WKD_ContractedDTO
    {
		[DataMapping("OGD_Contracted", true)]
		public char OGD_Contracted { get; set; }

		[DataMapping("Contracted", true)]
		public double Contracted { get; set; }
	}
}
