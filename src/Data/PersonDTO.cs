/*
 * Maps one row of the Person table onto three integer properties through DataMapping attributes,
 * with PER_Id marked by TableUniqueKey as the row's unique key.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Person")]
    [Entity(typeof(Person))]
    public class PersonDTO : BaseObject<PersonDTO>
    {
        [TableUniqueKey]
        [DataMapping("PER_Id", false)]
        public int PER_Id { get; set; }
        [DataMapping("PER_PET_Id")]
        public int PER_PET_Id { get; set; }
        [DataMapping("PER_ClockNumber")]
        public int PER_ClockNumber { get; set; }
    }
}
