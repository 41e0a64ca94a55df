/*
 * Builds the training-record grid for one employee with a single hand-written SQL query, whose
 * rows are mapped into grid DTOs and wrapped for the caller. The query starts from Training and
 * left-joins the training list, sub training list, course priority, review type and employee
 * tables. Every training row for the clock number is therefore kept even when a lookup has no
 * match.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class TrainingRecordsGridRepository :ITrainingRecordsGridRepository
    {
        #region Singleton

        private static object syncRoot = new object();
        private static volatile ITrainingRecordsGridRepository instance;

        private TrainingRecordsGridRepository()
        {
        }

        public static ITrainingRecordsGridRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new TrainingRecordsGridRepository();

                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion
        public List<TrainingRecordsGrid> GetEmployeeTrainingRecords(int clockno)
        {
            List<DataParameter> paramList = new List<DataParameter>();
            paramList.Add(new DataParameter("clockno", clockno, DataParameter.ParamDirection.Input));

            // Columns from an unmatched left join come back NULL. Trainer shows TRN_By as stored
            // unless it equals an employee clock number cast to varchar(20); in that case it shows
            // the surname, a comma, the forename's first letter and the clock number in brackets,
            // as in "Surname, F (42)". There is no ORDER BY, so rows arrive in whatever order the
            // database returns.
            string Query = "SELECT TRN_Id, " +
                            "TRN_Clock_No, " +
                            "TRN_Date, " +
                            "T.TRN_Course, " +
                            "T.TRN_Module, " +
                            "T.TRN_int_ext, " +
                            "T.TRN_Result, " +
                            "T.TRN_Review, " +
                            "T.TRN_Cost, " +
                            "T.TRN_Reviewed, " +
                            "T.TRN_AuditReviewedWho, " +
                            "T.TRN_AuditReviewedWhen, " +
                            "T.TRN_Template, " +
                            "TCP.TCP_Name, " +
                            "TCP.TCP_Background_Colour, " +
                            "TCP.TCP_Text_Colour, " +
                            "TCP.TCP_Indicator_Text, " +
                            "TL.TRL_Name, " +
                            "STL.STR_Name, " +
                            "TRT.TRT_Name, " +
                            "Trainer = CASE WHEN EMP.EMP_ClockNumber IS NULL THEN T.TRN_By ELSE EMP_Surname + ', ' + left(EMP_Forename, 1) + ' (' + Convert(varchar, EMP_ClockNumber) + ')' END " +
                            "FROM Training T " +
                            "LEFT OUTER JOIN[Training List] TL ON T.TRN_Code = TL.TRL_Code " +
                            "LEFT OUTER JOIN[SUB TRAINING LIST] STL ON T.TRN_STR_Code = STL.STR_Code " +
                            "LEFT OUTER JOIN[Training Course Priority] TCP ON T.TRN_TCP_Code = TCP.TCP_Code " +
                            "LEFT OUTER JOIN[Training Review Type] TRT ON T.TRN_TRT_Code = TRT.TRT_Code " +
                            "LEFT OUTER JOIN[Employees] EMP ON T.TRN_By = CAST(EMP.EMP_ClockNumber AS VARCHAR(20)) " +
                            "WHERE T.TRN_Clock_No  = @clockno";
                           
            // Prefixing an empty string leaves the query unchanged. The clock number reaches SQL
            // only as the @clockno parameter.
            return DataLayer
                 .GetDataLayer
                 .GetObjectListFromSQL<TrainingRecordsGridDTO>(null, "" + Query, null, paramList.ToArray())
                 .Wrap()
                 ;
        }
    }
}
