/*
 * Reads Employees rows with their clock-number key, names, EMP_CMP_Code, EMP_Trainer flag and
 * leave date, and adds two computed display strings. Trainer appends the leave date when one is
 * set; LiveTrainer never does.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Employees")]
    [Entity(typeof(EmployeesTrainers))]
    public class EmployeesTrainersDTO : BaseObject<EmployeesTrainersDTO>, IEmployeesTrainersDTO
    {
        #region Primary Key

        [TableUniqueKey]
        [DataMapping("EMP_ClockNumber", false, false)]
        public int EMP_ClockNumber { get; set; }

        #endregion

        [DataMapping("EMP_Forename", true, false)]
        public string EMP_Forename { get; set; }

        [DataMapping("EMP_Surname", true, false)]
        public string EMP_Surname { get; set; }

        [DataMapping("EMP_CMP_Code", true, false)]
        public string EMP_CMP_Code { get; set; }
        [DataMapping("EMP_Trainer", true, false)]
        public char EMP_Trainer { get; set; }
        
        [DataMapping("EMP_Left_Date", true, false)]
        public DateTime? EMP_Left_Date { get; set; }

        /// <summary>
        /// When EMP_Left_Date is set, appends five spaces, "#Leave Date: " and the first ten
        /// characters of the date as formatted under the current culture. Under a dd/MM/yyyy
        /// culture, that keeps only the date part.
        /// </summary>
        public string Trainer
        {
            get
            {
                string leaveDateSt = "";
                if(EMP_Left_Date != null)
                    leaveDateSt = "     #Leave Date: " + string.Format("{0}", EMP_Left_Date).Substring(0, 10);

                // EMP_Forename must be non-null and non-empty, because Substring(0, 1) throws
                // otherwise. For surname Lee, forename Sam and clock number 1234, this yields
                // "Lee, S (1234)".
                return $"{EMP_Surname}, {EMP_Forename.Substring(0, 1)} ({EMP_ClockNumber})" + leaveDateSt;
            }
        }

        /// <summary>
        /// Same text as Trainer, without the leave-date suffix.
        /// </summary>
        public string LiveTrainer
        {
            get
            {
                return $"{EMP_Surname}, {EMP_Forename.Substring(0, 1)} ({EMP_ClockNumber})";
            }
        }

        public EmployeesTrainersDTO()
        {
            // Sets EMP_Trainer to 'N' so a new instance does not hold '\0'.
            this.EMP_Trainer = 'N';
        }
    }
}
