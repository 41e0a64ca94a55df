/*
 * Single-method contract that processes one date for a clock number from many parameters,
 * returning a string and an out record id.
 */
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface IAbsenteeProcessDateRepository
    {
        string ProcessDate(int id, int clockNo, DateTime shiftDate, string selection, string key, char period, double time, char flag, DateTime start, DateTime finish, string notes, decimal bonus, int dayCount, string shiftCode, out int recordId);
    }
}
