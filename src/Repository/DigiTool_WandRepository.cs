/*
 * Keeps the wand code assigned to an employee clock number, stored as rows matched on that number.
 * Access goes through a lazily built singleton whose setter can replace the shared instance.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    public sealed class DigiTool_WandRepository : IDigiTool_WandRepository
    {
        private DigiTool_WandRepository() { }

        private static volatile IDigiTool_WandRepository instance;
        private static object syncRoot = new object();

        public static IDigiTool_WandRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DigiTool_WandRepository();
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
        /// Clears every wand row for the clock number before inserting, so this path leaves at most
        /// one row per employee. A null wandCode just removes the assignment; an empty string is
        /// not null and is saved.
        /// </summary>
        public void Add(string wandCode, int employeeClockNumber)
        {
            DeleteByClockNumber(employeeClockNumber);
            if (wandCode != null)
            {
                Business.DigiTool_Wand dtoWand = new Business.DigiTool_Wand();
                dtoWand.data.DIW_Code = wandCode;
                dtoWand.data.DIW_EMP_ClockNumber = employeeClockNumber;
                dtoWand.data.Save();
            }
        }

        /// <summary>
        /// One parameterised delete of all rows for the clock number; if there are none, nothing
        /// changes.
        /// </summary>
        public void DeleteByClockNumber(int employeeClockNumber)
        {
            List<DataParameter> parameters = new List<DataParameter>();
            parameters.Add(new DataParameter("employeeClockNumber", employeeClockNumber));
            string condition = "WHERE DIW_EMP_ClockNumber = @employeeClockNumber";
            GetDataLayer.DeleteObject<DigiTool_WandDTO>(null, null, null, condition, null, parameters.ToArray());
        }
    }
}
