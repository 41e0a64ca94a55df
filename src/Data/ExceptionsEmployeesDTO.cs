/*
 * Extends the Exceptions row mapping inherited from ExceptionsDTO with a clock number and name
 * columns tagged with the table name 'Employees', plus EXT_Name tagged 'Exception Types', so one
 * object carries an exception together with those values.
 */
using welrobex.Common.Data.DataAttributes;
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMappingAttribute("Exceptions")]
	[Entity(typeof(ExceptionsEmployees))]
	public class ExceptionsEmployeesDTO : ExceptionsDTO, IExceptionsEmployeesDTO
	{
		[DataMappingAttribute("EMP_ClockNumber", true, false, "Employees")]
		public int EMP_ClockNumber { get; set; }

		[DataMappingAttribute("EMP_Forename", true, false, "Employees")]
		public string EMP_Forename { get; set; }

		[DataMappingAttribute("EMP_Surname", true, false, "Employees")]
		public string EMP_Surname { get; set; }

		[DataMappingAttribute("EXT_Name", true, false, "Exception Types")]
		public string EXT_Name { get; set; }
	}
}
