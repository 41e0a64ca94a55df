using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.IData.SelfService.Employee;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data.SelfService.Employee
{
    /// <summary>
    /// Holds one member of a cover group, with just enough detail to name and email them.
    /// </summary>
    [Entity(typeof(CoverGroupEmp))]
    public class CoverGroupEmpDTO : BaseObject<CoverGroupEmpDTO>, ICoverGroupEmpDTO
    {
        /// <summary>
        /// Clock number
        /// </summary>
        /// <remarks>
        /// EMP_ClockNumber
        /// </remarks>
        [DataMapping("EMP_ClockNumber")]
        public int EMP_ClockNumber { get; set; }

        /// <summary>
        /// We use this to show the full name of each employee.
        /// </summary>
        /// <remarks>
        /// EMP_Forename
        /// </remarks>
        [DataMapping("EMP_Forename")]
        public string EMP_Forename { get; set; }

        /// <summary>
        /// We use this to show the full name of each employee.
        /// </summary>
        /// <remarks>
        /// EMP_Surname
        /// </remarks>
        [DataMapping("EMP_Surname")]
        public string EMP_Surname { get; set; }

        /// <summary>
        /// EMP_Email
        /// </summary>
        [DataMapping("EMP_Email")]
        public string EMP_Email { get; set; }

        /// <summary>
        /// Returns Full Name
        /// </summary>
        public string FullName
        { 
            // If either part is null, the name still builds, but with an extra space at one end.
            get 	        	
            {
                return this.EMP_Forename + " " + this.EMP_Surname;
            }
        }
    }
}
