/*
 * Holds one key-value pair of strings with who last updated it and an optional time.
 */
using System;

namespace iTimeBusinessLayer.IData
{
    public interface IDBXConfigDTO
    {
        string DBX_Key { get; set; }

        string DBX_UpdatedUser { get; set; }

        DateTime? DBX_UpdatedWhen { get; set; }

        string DBX_Value { get; set; }
    }
}
