/*
 * Maps one Site_Custom row, keyed on SCU_Id, with a SCU_SIT_Code string and thirty custom slots:
 * ten string columns, ten number columns and ten date columns. Every property spells out the full
 * System type name and uses the DataMappingAttribute form, which in C# names the same attribute as
 * DataMapping elsewhere. There is no constructor, so SCU_Id starts at 0 and every custom slot
 * starts null. A further slot means one more property whose attribute string gives the column
 * name.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;
using System;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Site_Custom", null, null)]
    [Entity(typeof(Site_Custom))]
    public class Site_CustomDTO : BaseObject<Site_CustomDTO>, ISite_CustomDTO
    {

		/// <summary>
		/// SCU_Id is the only member with TableUniqueKeyAttribute. With its first flag false, it is
		/// also the only column here that does not pass true.
		/// </summary>
		[TableUniqueKeyAttribute]
		[DataMappingAttribute("SCU_Id", false, false, null, null)]
        public System.Int32 SCU_Id { get; set; }



		/// <summary>
		/// The attribute's string argument carries the column name separately from the property
		/// name, so the two are kept in step by hand.
		/// </summary>
		[DataMappingAttribute("SCU_SIT_Code", true, false, null, null)]
        public System.String SCU_SIT_Code { get; set; }



		[DataMappingAttribute("SCU_CustomString1", true, false, null, null)]
        public System.String SCU_CustomString1 { get; set; }



		[DataMappingAttribute("SCU_CustomString2", true, false, null, null)]
        public System.String SCU_CustomString2 { get; set; }



		[DataMappingAttribute("SCU_CustomString3", true, false, null, null)]
        public System.String SCU_CustomString3 { get; set; }



		[DataMappingAttribute("SCU_CustomString4", true, false, null, null)]
        public System.String SCU_CustomString4 { get; set; }



		[DataMappingAttribute("SCU_CustomString5", true, false, null, null)]
        public System.String SCU_CustomString5 { get; set; }



		[DataMappingAttribute("SCU_CustomString6", true, false, null, null)]
        public System.String SCU_CustomString6 { get; set; }



		[DataMappingAttribute("SCU_CustomString7", true, false, null, null)]
        public System.String SCU_CustomString7 { get; set; }



		[DataMappingAttribute("SCU_CustomString8", true, false, null, null)]
        public System.String SCU_CustomString8 { get; set; }



		[DataMappingAttribute("SCU_CustomString9", true, false, null, null)]
        public System.String SCU_CustomString9 { get; set; }



		[DataMappingAttribute("SCU_CustomString10", true, false, null, null)]
        public System.String SCU_CustomString10 { get; set; }



		/// <summary>
		/// SCU_CustomNumber1 and SCU_CustomNumber2 are declared as strings, while slots 3 through
		/// 10 are decimal?. Values in the first two slots therefore reach callers as text, and any
		/// arithmetic needs a parse first.
		/// </summary>
		[DataMappingAttribute("SCU_CustomNumber1", true, false, null, null)]
        public System.String SCU_CustomNumber1 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber2", true, false, null, null)]
        public System.String SCU_CustomNumber2 { get; set; }



		/// <summary>
		/// Using decimal? keeps null distinct from 0, so an unset slot reads as null rather than as
		/// zero.
		/// </summary>
		[DataMappingAttribute("SCU_CustomNumber3", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber3 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber4", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber4 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber5", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber5 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber6", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber6 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber7", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber7 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber8", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber8 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber9", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber9 { get; set; }



		[DataMappingAttribute("SCU_CustomNumber10", true, false, null, null)]
        public System.Decimal? SCU_CustomNumber10 { get; set; }



		/// <summary>
		/// The ten date slots are DateTime?, so each starts null rather than DateTime.MinValue.
		/// </summary>
		[DataMappingAttribute("SCU_CustomDate1", true, false, null, null)]
        public System.DateTime? SCU_CustomDate1 { get; set; }



		[DataMappingAttribute("SCU_CustomDate2", true, false, null, null)]
        public System.DateTime? SCU_CustomDate2 { get; set; }



		[DataMappingAttribute("SCU_CustomDate3", true, false, null, null)]
        public System.DateTime? SCU_CustomDate3 { get; set; }



		[DataMappingAttribute("SCU_CustomDate4", true, false, null, null)]
        public System.DateTime? SCU_CustomDate4 { get; set; }



		[DataMappingAttribute("SCU_CustomDate5", true, false, null, null)]
        public System.DateTime? SCU_CustomDate5 { get; set; }



		[DataMappingAttribute("SCU_CustomDate6", true, false, null, null)]
        public System.DateTime? SCU_CustomDate6 { get; set; }



		[DataMappingAttribute("SCU_CustomDate7", true, false, null, null)]
        public System.DateTime? SCU_CustomDate7 { get; set; }



		[DataMappingAttribute("SCU_CustomDate8", true, false, null, null)]
        public System.DateTime? SCU_CustomDate8 { get; set; }



		[DataMappingAttribute("SCU_CustomDate9", true, false, null, null)]
        public System.DateTime? SCU_CustomDate9 { get; set; }



		[DataMappingAttribute("SCU_CustomDate10", true, false, null, null)]
        public System.DateTime? SCU_CustomDate10 { get; set; }


	}
}
