/*
 * Wraps an XML_Heartbeat_LogDTO keyed by terminal serial. The record can be loaded by serial,
 * saved or deleted, and a serial with no stored row gives a fresh empty DTO.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class XML_Heartbeat_Log : IEntity<XML_Heartbeat_LogDTO>
    {
        public XML_Heartbeat_LogDTO data { get; set; }

        public XML_Heartbeat_Log()
        {
            data = new XML_Heartbeat_LogDTO();
        }

        public XML_Heartbeat_Log(XML_Heartbeat_LogDTO dto)
        {
            data = dto;
        }

        public XML_Heartbeat_Log(string serial)
        {
            // Looks the row up by XHL_TER_Serial through a bound parameter rather than by numeric
            // id.
            data = DataLayer.GetDataLayer.GetObject<XML_Heartbeat_LogDTO>(null, null, null, @"WHERE XHL_TER_Serial = @serial", null,
                new DataParameter("serial", serial, DataParameter.ParamDirection.Input));

            // With no match, data gets an empty DTO instead of staying null, so callers can fill
            // it in and save it as a new record.
            if (data == null)
            {
                data = new XML_Heartbeat_LogDTO();
            }
        }
        public void SaveRecord()
        {
            data.Save();
            // Success is judged by a non-empty serial, not by an id, since the serial is the
            // lookup key here.
            if (data.XHL_TER_Serial == null || data.XHL_TER_Serial == "")
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
