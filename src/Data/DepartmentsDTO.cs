/*
 * Maps one row of the Departments table to a serializable object keyed by DEP_Code. It holds
 * email, the DEP_Aiders and DEP_Marshalls counts, one count per weekday, DEP_CMP_Code, a training
 * budget and budget minutes. The constructor starts every numeric column at zero, so a new
 * department has no null numbers, while text columns and the custom date stay null.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    
    [TableMapping("Departments")]
    [Entity(typeof(Departments))]
    [Serializable]
    public class DepartmentsDTO: BaseKeyWrite<DepartmentsDTO>, IDepartmentsDTO
    {

        [TableUniqueKey]
        [DataMapping("DEP_Code", true)]
        public string DEP_Code { get; set; }

        [DataMapping("DEP_Name", true)]
        public string DEP_Name { get; set; }

        [DataMapping("DEP_Email", true)]
        public string DEP_Email { get; set; }

        [DataMapping("DEP_Aiders", true)]
        public Int32? DEP_Aiders { get; set; }

        [DataMapping("DEP_Marshalls", true)]
        public Int32? DEP_Marshalls { get; set; }

        /// <summary>
        /// These are seven nullable day columns, Mon to Sun by name, and the constructor starts
        /// each at zero.
        /// </summary>
        [DataMapping("DEP_Mon", true)]
        public Int32? DEP_Mon { get; set; }

        [DataMapping("DEP_Tue", true)]
        public Int32? DEP_Tue { get; set; }

        [DataMapping("DEP_Wed", true)]
        public Int32? DEP_Wed { get; set; }

        [DataMapping("DEP_Thu", true)]
        public Int32? DEP_Thu { get; set; }

        [DataMapping("DEP_Fri", true)]
        public Int32? DEP_Fri { get; set; }

        [DataMapping("DEP_Sat", true)]
        public Int32? DEP_Sat { get; set; }

        [DataMapping("DEP_Sun", true)]
        public Int32? DEP_Sun { get; set; }

        [DataMapping("DEP_CMP_Code", true)]
        public string DEP_CMP_Code { get; set; }

        [DataMapping("DEP_Training_Budget", true)]
        public Decimal? DEP_Training_Budget { get; set; }

        [DataMapping("DEP_Custom1", true)]
        public string DEP_Custom1 { get; set; }

        /// <summary>
        /// This is the only non-nullable number here, so it would be zero even without its
        /// constructor line.
        /// </summary>
        [DataMapping("DEP_BudgetMinutes", true)]
        public int DEP_BudgetMinutes { get; set; }

        [DataMapping("DEP_CustomDate1", true)]
        public DateTime? DEP_CustomDate1 { get; set; }


        /// <summary>
        /// The nullable counts and the budget are set to zero explicitly; DEP_Code, DEP_Name,
        /// DEP_Email, DEP_CMP_Code, DEP_Custom1 and DEP_CustomDate1 are left null.
        /// </summary>
        public DepartmentsDTO()
        {
            this.DEP_Aiders = new int?(0);
            this.DEP_Marshalls = new int?(0);
            this.DEP_Training_Budget = new Decimal?(0M);
            this.DEP_BudgetMinutes = 0;
            this.DEP_Mon = new int?(0);
            this.DEP_Tue = new int?(0);
            this.DEP_Wed = new int?(0);
            this.DEP_Thu = new int?(0);
            this.DEP_Fri = new int?(0);
            this.DEP_Sat = new int?(0);
            this.DEP_Sun = new int?(0);
        }
    }

}
