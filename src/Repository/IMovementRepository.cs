/*
 * Declares adding one movement from terminal, zone, clock, badge and two char codes, and checking
 * a movement exists with all-nullable clock, reader, date and time.
 */
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Repository
{
    public interface IMovementRepository
    {
        void Add(string terCode, string zonCode, int clockNo, string badgeId, char status, char reader);
        bool CheckMovementRecordExists(int? clockNo, char? Reader, DateTime? Date, DateTime? Time);
    }
}
