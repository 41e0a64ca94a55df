/*
 * Holds a LinkedTimesheetsGridDTO that is new, passed in, or loaded by a key; it has no save or
 * delete.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class LinkedTimesheetsGrid : IEntity<LinkedTimesheetsGridDTO>
    {
        public LinkedTimesheetsGridDTO data { get; set; }

        public LinkedTimesheetsGrid()
        {
            data = new LinkedTimesheetsGridDTO();
        }

        public LinkedTimesheetsGrid(LinkedTimesheetsGridDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// The clock number is used as the lookup key passed to GetObject.
        /// </summary>
        public LinkedTimesheetsGrid(int clockNo)
        {
            data = DataLayer.GetDataLayer.GetObject<LinkedTimesheetsGridDTO>(clockNo);
        }
    }
}
