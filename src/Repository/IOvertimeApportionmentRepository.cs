/*
 * Declares overtime apportionment access by clock number and shift date or by int overtime daily
 * code: fetch, list, delete for a code and clock, and create from a list of records.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IOvertimeApportionmentRepository
    {
        OvertimeApportionment FromClockNumberForShiftDate(int ClockNo, DateTime shiftdate);
        List<OvertimeApportionment> GetListAllOvertimeApportionmentForCode(int otdCode);
        void DeleteApportionmentForCodeAndClockNo(int otdCode, int clockNo);
        /// <summary>
        /// The record list uses the nested oaRecord type from the concrete
        /// OvertimeApportionmentRepository, so this interface depends on that class, and the result
        /// is a string.
        /// </summary>
        string CreateOvertimeApportionment(int otdCode, int clockNo, DateTime shiftDate, List<OvertimeApportionmentRepository.oaRecord> list);
        List<OvertimeApportionment> GetListAllOvertimeApportionmentForClockNumberShiftDate(int clocknumber, DateTime shiftdate);
    }
}
