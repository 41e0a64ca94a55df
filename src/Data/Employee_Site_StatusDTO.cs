/*
 * Maps the Employee_Site_Status table, which holds a per-employee site and status code plus a
 * clocked-in flag, and links it to the Employee_Site_Status entity type. The constructor starts
 * every new object as not clocked in.
 */
namespace iTimeBusinessLayer.Data
{
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;


    [TableMapping("Employee_Site_Status")]
    [Entity(typeof(Employee_Site_Status))]
    public class Employee_Site_StatusDTO : BaseObject<Employee_Site_StatusDTO>, IEmployee_Site_StatusDTO
    {
        /// <summary>
        /// The key is mapped with writeToDatabase: false, so ESS_Id is treated differently from the
        /// other columns here, which pass true.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ESS_Id", writeToDatabase: false)]
        public int ESS_Id { get; set; }

        [DataMapping("ESS_Clock_No", true)]
        public int ESS_Clock_No { get; set; }

        [DataMapping("ESS_SIT_Code", true)]
        public string ESS_SIT_Code { get; set; }

        [DataMapping("ESS_SST_Code", true)]
        public string ESS_SST_Code { get; set; }

        [DataMapping("ESS_Is_Clocked_In", true)]
        public string ESS_Is_Clocked_In { get; set; }

        public Employee_Site_StatusDTO()
        {
            // The clocked-in state is a "Y"/"N"-style string rather than a bool. It starts as "N"
            // so a new row is never null.
            ESS_Is_Clocked_In = "N";
        }
    }
}
