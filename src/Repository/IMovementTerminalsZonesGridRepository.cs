/*
 * Declares one query: the terminal-and-zone grid rows for a clock number on a movement date.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IMovementTerminalsZonesGridRepository
    {
        List<MovementTerminalsZonesGrid> GetListForClockNumberAndMovementDate(int clockNo, DateTime movementDate);
    }
}
