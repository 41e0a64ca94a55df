using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Repository layer for annualised hours: absences whose type reduces annualised hours update the employee's pots
    /// </summary>
    public sealed class AnnualizedHoursRepository : IAnnualizedHoursRepository
    {
        private static volatile IAnnualizedHoursRepository instance;
        private static object syncRoot = new Object();

        #region Singleton
        private AnnualizedHoursRepository() { }
        public static IAnnualizedHoursRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new AnnualizedHoursRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }
        #endregion

        /// <summary>
        /// Annualised hours pots held on the employee (EMP_Current1 to EMP_Current3).
        /// </summary>
        private const int PotCount = 3;

        /// <summary>
        /// Recounts every pot of the employee when the absence type reduces annualised hours.
        /// </summary>
        public void UpdateAnnualizedHours(int clockNo, string company, string type, int code)
        {
            if (!IsAnnualizedFlagsSet(company, type, code))
                return;

            for (int pot = 1; pot <= PotCount; pot++)
                EmployeesRepository.Instance.UpdateAnnualizedHoursPot(clockNo, pot);
        }

        /// <summary>
        /// True when the absence type (Sp, S, Ap or A, as in the pot totals) is linked to the
        /// company and its AnnualizedHoursReduce flag is set: 'Y', 'A' or a pot number.
        /// Holidays and unknown types are never set.
        /// </summary>
        public bool IsAnnualizedFlagsSet(string company, string type, int code)
        {
            string table, prefix;
            switch (type)
            {
                case "Sp": table = "Sick Paid"; prefix = "SKP"; break;
                case "S": table = "Sick Types"; prefix = "SKT"; break;
                case "Ap": table = "Absence Paid"; prefix = "ABP"; break;
                case "A": table = "Absence Types"; prefix = "ABT"; break;
                default: return false;
            }

            List<DataParameter> dataParameters = new List<DataParameter>();
            dataParameters.Add(new DataParameter("company", company));
            dataParameters.Add(new DataParameter("code", code));

            // Table and column names come from the fixed list above only.
            string sql = "SELECT COUNT(*) FROM [" + table + "] INNER JOIN Link_CMP2" + prefix +
                " ON LC2" + prefix + "_" + prefix + "_Code = " + prefix + "_Code" +
                " WHERE LC2" + prefix + "_CMP_Code = @company AND " + prefix + "_Code = @code" +
                " AND " + prefix + "_AnnualizedHoursReduce IS NOT NULL" +
                " AND " + prefix + "_AnnualizedHoursReduce NOT IN ('', 'N')";

            return GetDataLayer.GetUsingRawQuery<int>(sql, dataParameters.ToArray()).FirstOrDefault() > 0;
        }
    }
}
