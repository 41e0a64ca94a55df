/*
 * Loads the contracted working days of a rota as WorkingDayShiftRotaContracted items, either
 * through a stored procedure or through a direct join query. Both methods pass the rota code as a
 * named parameter and convert the data layer's DTO list with Wrap. The class is a lazily created
 * singleton reached through Instance, whose setter can replace it.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using welrobex.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataParameter;

namespace iTimeBusinessLayer.Repository
{
    public sealed class WorkingDayShiftRotaContractedRepository : IWorkingDayShiftRotaContractedRepository
    {

        private static volatile IWorkingDayShiftRotaContractedRepository instance;
        private static object syncRoot = new Object();

        private WorkingDayShiftRotaContractedRepository() { }

        public static IWorkingDayShiftRotaContractedRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new WorkingDayShiftRotaContractedRepository();
                        }
                    }
                }

                return instance;
            }
            set
            {
                instance = value;
            }
        }



        /// <summary>
        /// Get working day contracted for Rota
        /// </summary>
        /// <param name="RotaCode"></param>
        /// <returns></returns>
        public List<iTimeBusinessLayer.Business.WorkingDayShiftRotaContracted> GetWorkingDayShiftRotaContracted(string RotaCode)
        {

            var rotacode = new DataParameter("RotaCode", RotaCode, ParamDirection.Input);
            // The stored procedure receives only the rota code, so which rows it selects and how
            // it orders them is decided in the database rather than here.
            var list = DataLayer.GetDataLayer.GetListUsingStoredProcedure<WorkingDayShiftRotaContractedDTO>("ITS_WorkingRotaDays_ByRota", rotacode);

            return list.Wrap();
        }       

        public List<iTimeBusinessLayer.Business.WorkingDayShiftRotaContracted> GetWorkingDayShiftRotaContractedForFLexi(String RotaCode)
        {
            // Joins each shift row of the rota to its working day to pick up WKD_Contracted_Hours,
            // and orders the rows by WDS_WRD_No. Only these three columns are selected, so the DTO
            // is filled from just these fields.
            string selectsql = "SELECT WDS_WKD_Code, WDS_WRD_No, WKD_Contracted_Hours FROM " +
                "Working_Day_Shifts INNER JOIN [Working Days] ON WKD_Code = WDS_WKD_Code " +
                " WHERE WDS_WRD_ROT_Code = @RotaCode " +
                " ORDER BY WDS_WRD_No";

            List<DataParameter> dataparams = new List<DataParameter>();
            dataparams.Add(new DataParameter("RotaCode", RotaCode));

            // Unlike the stored-procedure method, this path builds the query text itself and binds
            // RotaCode as a parameter, so the rota value never becomes part of the SQL string.
            return DataLayer.GetDataLayer.GetObjectListFromSQL<WorkingDayShiftRotaContractedDTO>(selectSQL: selectsql, parameters: dataparams.ToArray()).Wrap();
        }

    }

}
