/*
 * Lists every row of the XML heartbeat log, sorted by TER_Code, through a single lazily created
 * repository instance that the setter can replace.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public sealed class XML_Heartbeat_LogRepository : IXML_Heartbeat_LogRepository
    {
        private static object syncRoot = new Object();

        private static volatile IXML_Heartbeat_LogRepository instance;

        private XML_Heartbeat_LogRepository() { }

        public static IXML_Heartbeat_LogRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new XML_Heartbeat_LogRepository();
                        }
                    }
                }
                return instance;
            }
            set
            {
                // Assigning null here makes the next get create a new XML_Heartbeat_LogRepository.
                instance = value;
            }
        }

        public List<Data.XML_Heartbeat_LogDTO> GetListAllTerminals()
        {
            string query = @"ORDER BY TER_Code ASC";

            // No filter is applied, so all rows are returned, and they come back as
            // XML_Heartbeat_LogDTO objects without being wrapped.
            return welrobex.Common.Data.DataLayer.GetDataLayer.GetObjectList<Data.XML_Heartbeat_LogDTO>(null, null, query);
        }
    }
}
