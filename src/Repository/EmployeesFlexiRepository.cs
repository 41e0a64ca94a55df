/*
 * Lazily created, replaceable shared repository that reads an employee's flexi records and tells
 * whether the employee's rota uses a flexi period. Both methods filter on the clock number alone.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Repository
{
    public sealed class EmployeesFlexiRepository : IEmployeesFlexiRepository
    {
        private static volatile IEmployeesFlexiRepository instance;
        private static object syncRoot = new object();

        private EmployeesFlexiRepository()
        {
        }
        public static IEmployeesFlexiRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new EmployeesFlexiRepository();
                        }
                    }
                }
                return instance;
            }

            set { instance = value; }
        }


        public List<Business.EmployeesFlexi> GetEmployeeFlexiListForClockNo(int ClockNumber)
        {
            // Unlike the other repositories, the parameter name here carries the "@" prefix.
            DataParameter parameter = new DataParameter("@ClockNo", ClockNumber, DataParameter.ParamDirection.Input);
            string whereExp = "WHERE ClockNumber = @ClockNo";
            return DataLayer.GetDataLayer.GetObjectList<EmployeesFlexiDTO>(null, null, whereExp, null, parameter).Wrap();
        }

        public bool CheckFlexiRotaForClockNo(int ClockNumber)
        {
            bool isFlexiRotaFlag = false;
            DataParameter parameter = new DataParameter("@ClockNo", ClockNumber, DataParameter.ParamDirection.Input);
            // The fragment begins with a JOIN before its WHERE, counting Rotas rows that are
            // linked to the employee; RTRIM lets padded values such as "Rota   " still match the
            // list.
            string whereExp = " JOIN Employees ON Rotas.ROT_Code = Employees.EMP_ROT_Code WHERE EMP_ClockNumber = @ClockNo AND RTRIM(ROT_Flexi_Period) IN ('Calendar','Rota')";
            // Any count above zero means the employee's rota has a Calendar or Rota flexi period.
            if (DataLayer.GetDataLayer.GetCount<RotasDTO>(null, whereExp, null, parameter) != 0)
            {
                isFlexiRotaFlag = true;
            }
           
            return isFlexiRotaFlag;
        }
    }
}
