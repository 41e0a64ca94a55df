using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Heartbeat log records of the terminals.
    /// </summary>
    public interface IXML_Heartbeat_LogRepository
    {
        List<Data.XML_Heartbeat_LogDTO> GetListAllTerminals();
    }
}
