/*
 * Trainer list contract: clock number, company code, names, a nullable leave date, and EMP_Trainer
 * as a single non-nullable Char flag.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Trainers data transfer object
    /// </summary>
    public interface IEmployeesTrainersDTO
    {
        Int32 EMP_ClockNumber { get; set; }

        String EMP_CMP_Code { get; set; }

        String EMP_Forename { get; set; }

        Nullable<DateTime> EMP_Left_Date { get; set; }

        String EMP_Surname { get; set; }

        Char EMP_Trainer { get; set; }
    }
}
