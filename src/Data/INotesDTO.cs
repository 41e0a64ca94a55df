/*
 * Note record contract: a detail text, a username and a nullable date for a nullable clock number,
 * keyed by the non-nullable NOT_Id.
 */
using System;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Interface: Notes data transfer object
    /// </summary>
    public interface INotesDTO
    {
        Nullable<Int32> NOT_Clock_No { get; set; }

        Nullable<DateTime> NOT_Date { get; set; }

        String NOT_Detail { get; set; }

        Int32 NOT_Id { get; set; }

        String NOT_Username { get; set; }
    }
}
