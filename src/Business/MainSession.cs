/*
 * Tracks one session record held in a MainSessionDTO. A caller builds it empty, from a DTO, or
 * from a reference and product, then persists it with SaveRecord; End stamps the end time and
 * reason and then saves through SaveRecord.
 */
using System;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class MainSession : IEntity<MainSessionDTO>
    {
        public MainSessionDTO data { get; set; }

        public MainSession()
        {
            data = new MainSessionDTO();
        }

        public MainSession(MainSessionDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// Only reference and product are set; every other field keeps whatever the new DTO starts
        /// with.
        /// </summary>
        public MainSession(string reference, int product)
        {
            data = new MainSessionDTO();
            data.SES_Reference = reference;
            data.SES_Product = product;
        }

        public void SaveRecord()
        {
            // Saving is left to the DTO, so this needs data to be set; every constructor but the
            // DTO one guarantees that.
            data.Save();
        }

        /// <summary>
        /// Closes the session now (UTC, as the other session times) with the reason.
        /// </summary>
        public void End(string reason)
        {
            data.SES_End = DateTime.UtcNow;
            data.SES_ExpirationReason = reason;
            SaveRecord();
        }
    }
}
