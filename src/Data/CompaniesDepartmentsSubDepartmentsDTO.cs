/*
 * Holds one combined row of company, department and sub-department codes and names, together with
 * an integer Permission value. Although it maps to the Companies table, it has no base class and
 * no TableUniqueKey property, so none of its columns is marked as a key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    #region Companies
    [TableMapping("Companies")]
    [Entity(typeof(CompaniesDepartmentsSubDepartments))]
    public class CompaniesDepartmentsSubDepartmentsDTO : ICompaniesDepartmentsSubDepartmentsDTO
    {

        #region Table Field Mappings

        [DataMapping("CMP_Code", true)]
        public string CMP_Code { get; set; }

        [DataMapping("CMP_Name", true)]
        public string CMP_Name { get; set; }


        [DataMapping("DEP_Code", true)]
        public string DEP_Code { get; set; }

        [DataMapping("DEP_Name", true)]
        public string DEP_Name { get; set; }


        [DataMapping("SDP_Code", true)]
        public string SDP_Code { get; set; }

        [DataMapping("SDP_Name", true)]
        public string SDP_Name { get; set; }

        [DataMapping("Permission", true)]
        public int Permission { get; set; }

        #endregion
    }

    #endregion
}
