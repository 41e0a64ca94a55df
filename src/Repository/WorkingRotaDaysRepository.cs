/*
 * Reads and writes the days of a rota and keeps their rows in Working_Day_Shifts in step, and
 * picks the grid colours used to show them. The update and create methods run over each rota that
 * GetListRotasForRotaCodeOrParentRotaCode returns. For a rota whose rotation level is above 1, the
 * requested day number is moved back by that level's offset, so each of those rotas gets the
 * matching day of its own cycle. After a rota day is updated, Working_Day_ShiftsRepository
 * replaces that day's shift rows in a separate call. Reads use named parameters with a stored
 * procedure or an SQL fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer.Repository
{
    public sealed class WorkingRotaDaysRepository : IWorkingRotaDaysRepository
    {
        private static object syncRoot = new Object();
        private static volatile IWorkingRotaDaysRepository instance;

        private WorkingRotaDaysRepository() { }

        public static IWorkingRotaDaysRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new WorkingRotaDaysRepository();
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

        public List<Business.WorkingRotaDays> ForCodeBetweenDates(string RotaCode, DateTime StartDate, DateTime FinishDate)
        {
            // The rota code and both dates go to the isys_ss_itime_RotaDays stored procedure, and
            // the rows it returns are mapped to WorkingRotaDaysDTO and wrapped.
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetListUsingStoredProcedure<Data.WorkingRotaDaysDTO>("isys_ss_itime_RotaDays",
                new welrobex.Common.Data.DataParameter("@ROT_Code", RotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input),
                new welrobex.Common.Data.DataParameter("@DateFrom", StartDate, welrobex.Common.Data.DataParameter.ParamDirection.Input),
                new welrobex.Common.Data.DataParameter("@DateTo", FinishDate, welrobex.Common.Data.DataParameter.ParamDirection.Input)).Wrap();
        }

        public List<Business.WorkingRotaDays> GetWorkingRotaDaysListForRota(string RotaCode)
        {
            welrobex.Common.Data.DataParameter param = new welrobex.Common.Data.DataParameter("@RotaCode", RotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input);
            // This fragment follows the DTO's own table; the outer join keeps days that have no
            // matching working day, and rows come in day-number order.
            string query = @"LEFT OUTER JOIN [Working Days] ON [Working Rota Days].WRD_Shift = [Working Days].WKD_Code WHERE [Working Rota Days].WRD_ROT_Code = @RotaCode ORDER BY WRD_No";

            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<Data.WorkingRotaDaysDTO>(null, null, query, null, param).Wrap();
        }

        /// <summary>
        /// newShift and newOvertime are applied to the same day numbers in every rota the list call
        /// returns, and each of those days then has its shift rows rebuilt from newShift alone.
        /// </summary>
        public void UpdateWorkingRotaDaysShiftAndOvertimeForAllRotaAndNumber(string rotaCode, List<int> numbers, string newShift, string newOvertime)
        {
            foreach (Business.Rotas rot in Repository.RotasRepository.Instance.GetListRotasForRotaCodeOrParentRotaCode(rotaCode))
            {
                foreach (int item in numbers)
                {
                    //what is the day number of the current rotation?
                    int day = 0;
                    // Worked example: with ROT_Days 28 and ROT_RotationLength 4, each rotation is
                    // 7 days long; at level 3, item 20 becomes 20 - 2*7 = 6, and item 5 becomes
                    // -9, which wraps to -9 + 28 = 19.
                    if (rot.data.ROT_RotationLevel > 1)
                    {
                        // The result is cast to int, so any fraction left by the division is
                        // dropped.
                        int rotationLength = (int)(rot.data.ROT_Days / rot.data.ROT_RotationLength);                        //number of days in each rotation
                        day = item - ((int)rot.data.ROT_RotationLevel - 1) * rotationLength;

                        // Only one full ROT_Days is added back, so the wrap covers results from 0
                        // down to -(ROT_Days - 1).
                        if (day <= 0)
                        {
                            day = day + (int)rot.data.ROT_Days;
                        }
                    }
                    else
                    {
                        day = item;
                    }
                    //now apply change

                    List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
                    ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rot.data.ROT_Code, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    ldp.Add(new welrobex.Common.Data.DataParameter("day", day, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    ldp.Add(new welrobex.Common.Data.DataParameter("newShift", newShift, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    ldp.Add(new welrobex.Common.Data.DataParameter("newOvertime", newOvertime, welrobex.Common.Data.DataParameter.ParamDirection.Input));

                    // When newShift or newOvertime is null, that column is assigned to itself, so
                    // only the supplied values change; an empty string is not null and is written
                    // as given.
                    string sql = "UPDATE [Working Rota Days] SET WRD_Shift = " + ((newShift != null) ? "@newShift" : "WRD_Shift") + ", WRD_OGD_Code = " + ((newOvertime != null) ? "@newOvertime" : "WRD_OGD_Code") + " WHERE WRD_ROT_Code = @rotaCode AND WRD_No = @day";

                    welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(sql, ldp.ToArray());

                    // This call uses the default delete of true, so the day's existing shift rows
                    // are always removed; Add then inserts newShift as sequence 1 with no
                    // tolerances only when it is not blank, so a null newShift leaves the day with
                    // no shift rows even though WRD_Shift keeps its value.
                    Repository.Working_Day_ShiftsRepository.Instance.AddWorking_Day_ShiftsForRotaAndNumber(rot.data.ROT_Code, day, newShift, 1, null, null);
                }
            }
        }

        /// <summary>
        /// Writes a whole day definition, which may hold several shifts each with its own tolerance
        /// pair, to the same day number in every rota the list call returns.
        /// </summary>
        public void UpdateWorkingRotaDaysShiftAndOvertimeAndAssignmentAndNextDayForAllRotaAndNumber(string rotaCode, List<int> numbers, List<string> newShifts,
            List<DateTime?> newToleranceBefore, List<DateTime?> newToleranceAfter, string newOvertime, char? newAssignment, DateTime? newNextDayBegins)
        {
            foreach (Business.Rotas rot in Repository.RotasRepository.Instance.GetListRotasForRotaCodeOrParentRotaCode(rotaCode))
            {
                foreach (int item in numbers)
                {
                    //what is the day number of the current rotation?
                    int day = 0;
                    if (rot.data.ROT_RotationLevel > 1)
                    {
                        int rotationLength = (int)(rot.data.ROT_Days / rot.data.ROT_RotationLength);                        //number of days in each rotation
                        day = item - ((int)rot.data.ROT_RotationLevel - 1) * rotationLength;

                        if (day <= 0)
                        {
                            day = day + (int)rot.data.ROT_Days;
                        }
                    }
                    else
                    {
                        day = item;
                    }
                    //now apply change

                    List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
                    ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rot.data.ROT_Code, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    ldp.Add(new welrobex.Common.Data.DataParameter("day", day, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    // Only the first entry of newShifts is stored in WRD_Shift, and indexing [0]
                    // throws when the list is empty.
                    ldp.Add(new welrobex.Common.Data.DataParameter("newShift", newShifts[0], welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    ldp.Add(new welrobex.Common.Data.DataParameter("newOvertime", newOvertime, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    ldp.Add(new welrobex.Common.Data.DataParameter("newAssignment", newAssignment, welrobex.Common.Data.DataParameter.ParamDirection.Input));
                    ldp.Add(new welrobex.Common.Data.DataParameter("newNextDayBegins", newNextDayBegins, welrobex.Common.Data.DataParameter.ParamDirection.Input));

                    // Unlike the shift-and-overtime update, every column here is set
                    // unconditionally, so a null argument clears that column.
                    string sql = "UPDATE [Working Rota Days] SET WRD_Shift = @newShift, WRD_OGD_Code = @newOvertime, WRD_Shift_Assignment_Type = @newAssignment, WRD_NextDayBeginsAt = @newNextDayBegins WHERE WRD_ROT_Code = @rotaCode AND WRD_No = @day";

                    welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(sql, ldp.ToArray());

                    // delete is true only for the first insert, so the day's old shift rows are
                    // cleared once and every later shift is added beside the new ones.
                    bool delete = true;
                    int sequence = 0;
                    foreach (string shift in newShifts)
                    {
                        // Sequence numbers start at 1, and the tolerance lists are read in
                        // parallel by the same index, so each must be at least as long as
                        // newShifts; for shifts ["A","B"], A is inserted as sequence 1 after the
                        // delete and B as sequence 2. A blank entry inserts nothing but still uses
                        // up its sequence number.
                        Repository.Working_Day_ShiftsRepository.Instance.AddWorking_Day_ShiftsForRotaAndNumber(rot.data.ROT_Code, day, shift, sequence + 1, newToleranceBefore[sequence], newToleranceAfter[sequence], delete);
                        sequence++;
                        delete = false;
                    }
                }
            }
        }

        public void UpdateWorkingRotaDaysChangeRotaCode(string oldRotaCode, string newRotaCode)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("oldRotaCode", oldRotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            ldp.Add(new welrobex.Common.Data.DataParameter("newRotaCode", newRotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            // Only rows whose code matches oldRotaCode exactly are moved; child rotas and the rows
            // in Working_Day_Shifts keep their codes.
            string query = @"UPDATE [Working Rota Days] SET WRD_ROT_Code = @newRotaCode WHERE WRD_ROT_Code = @oldRotaCode";

            welrobex.Common.Data.DataLayer.GetDataLayer.ExecuteRawQuery(query, ldp.ToArray());
        }

        public void CreateBlankWorkingAllRotaDays(string rotaCode)
        {
            // Existing days and shift rows for the rota and its child rotas are removed first, so
            // the rebuild below cannot add a second row for the same day number.
            DeleteWorkingRotaDaysForAllRota(rotaCode);
            Repository.Working_Day_ShiftsRepository.Instance.DeleteWorking_Day_ShiftsForRota(rotaCode);

            foreach (Business.Rotas rot in Repository.RotasRepository.Instance.GetListRotasForRotaCodeOrParentRotaCode(rotaCode))
            {
                // Day numbers run from 1 to ROT_Days for each rota; a rota with ROT_Days of 0 or
                // less gets no rows.
                for (int counter = 1; counter <= rot.data.ROT_Days; counter++)
                {
                    Business.WorkingRotaDays newDay = new Business.WorkingRotaDays() 
                    { 
                        data =
                        { 
                            WRD_ROT_Code = rot.data.ROT_Code, 
                            WRD_No = counter
                        } 
                    };

                    // Each new row sets only the rota code and the day number; every other column
                    // keeps the DTO's default.
                    newDay.data.Save();
                }
            }
        }

        public void DeleteWorkingRotaDaysForAllRota(string rotaCode)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            // The subquery covers the rota itself and the rotas whose ROT_RotationParentRota is
            // that rota, one level down only.
            string where = @"WHERE WRD_ROT_Code IN (SELECT ROT_Code FROM Rotas WHERE (ROT_Code = @rotaCode OR ROT_RotationParentRota = @rotaCode))";

            welrobex.Common.Data.DataLayer.GetDataLayer.DeleteObject<Data.WorkingRotaDaysDTO>(null, null, null, where, null, ldp.ToArray());
        }

        /// <summary>
        /// Only counts rows and deletes nothing; it matches the exact rota code and does not
        /// include child rotas.
        /// </summary>
        public int CountDeleteWorkingRotaDaysForRota(string rotaCode)
        {
            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotaCode", rotaCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            string where = @"WHERE WRD_ROT_Code = @rotaCode";

            int count = welrobex.Common.Data.DataLayer.GetDataLayer.GetCount<Data.WorkingRotaDaysDTO>(null, where, null, ldp.ToArray());

            return count;
        }

        /// <summary>
        /// returns a interger 0, 1, or 2 for grid colours, as well as giving 2 referenced outs of the colours
        /// </summary>
        public int GetGridCellTeleranceColor(bool tolerance, string start, string finish, string before, string after, out System.Drawing.Color beforeColor, out System.Drawing.Color afterColor)
        {
            // g is 0 when tolerance is off or both sides differ from the shift times, 1 when
            // either side equals its shift time, and 2 when before equals after; for example,
            // start "08:00", before "07:45", finish "16:00", after "16:00" gives a green before
            // cell, an orange after cell, and a result of 1.
            int g = 0;

            if (tolerance == true)
            {
                // The strings are compared by value, and two nulls count as equal.
                if (start != before)
                {
                    beforeColor = System.Drawing.Color.FromArgb(128, 255, 128);
                }
                else
                {
                    beforeColor = System.Drawing.Color.FromArgb(255, 155, 55);
                    g = 1;
                }

                if (finish != after)
                {
                    afterColor = System.Drawing.Color.FromArgb(128, 255, 128);
                }
                else
                {
                    afterColor = System.Drawing.Color.FromArgb(255, 155, 55);
                    g = 1;
                }

                // This test runs last, so it overrides the colours and result set above, even when
                // before and after are both null.
                if (before == after)
                {
                    beforeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    afterColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    g = 2;
                }
            }
            else
            {
                // When tolerance is off, both cells are white and the result stays 0.
                beforeColor = System.Drawing.Color.FromArgb(255, 255, 255);
                afterColor = System.Drawing.Color.FromArgb(255, 255, 255);
            }

            return g;
        }

        /// <summary>
        /// returns the back and fore colours highlighting whether a rota day has a shift, is a T assignment, or is contracted to work or not.
        /// </summary>
        public void GetRotationCellColour(string rotCode, int number, string contracted, out System.Drawing.Color backColor, out System.Drawing.Color foreColor)
        {
            // These defaults, black on white, are returned unchanged when no row matches.
            foreColor = System.Drawing.Color.FromArgb(0, 0, 0);
            backColor = System.Drawing.Color.FromArgb(255, 255, 255);

            List<welrobex.Common.Data.DataParameter> ldp = new List<welrobex.Common.Data.DataParameter>();
            ldp.Add(new welrobex.Common.Data.DataParameter("rotCode", rotCode, welrobex.Common.Data.DataParameter.ParamDirection.Input));
            ldp.Add(new welrobex.Common.Data.DataParameter("number", number, welrobex.Common.Data.DataParameter.ParamDirection.Input));

            string query = @"WHERE WRD_ROT_Code = @rotCode AND WRD_No = @number";

            Business.WorkingRotaDays day = welrobex.Common.Data.DataLayer.GetDataLayer.GetObject<Data.WorkingRotaDaysDTO>(null, null, null, query, null, ldp.ToArray()).Wrap();

            if (day.data != null)
            {
                // The checks run in priority order: a non-blank shift gives yellow, otherwise
                // assignment type "T" gives cyan, otherwise contracted "Y" gives green, and
                // anything else gives red with white text; both string comparisons are
                // case-sensitive.
                if (day.data.WRD_Shift1 != null && day.data.WRD_Shift1.Trim() != "")
                {
                    backColor = System.Drawing.Color.FromArgb(255, 255, 0);
                }
                else if (day.data.WRD_Shift_Assignment_Type.ToString() == "T")
                {
                    backColor = System.Drawing.Color.FromArgb(0, 255, 255);
                }
                else if (contracted == "Y")
                {
                    backColor = System.Drawing.Color.FromArgb(0, 255, 0);
                }
                else
                {
                    backColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    foreColor = System.Drawing.Color.FromArgb(255, 255, 255);
                }
            }
        }
    }
}
