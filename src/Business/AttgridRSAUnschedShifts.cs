/*
 * IEntity wrapper around an AttgridRSAUnschedShiftsDTO whose one constructor creates a new DTO.
 */
using iTimeBusinessLayer.Data;
using System.Security.Cryptography;
using welrobex.Common;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;


using System.Data.SqlClient;

namespace iTimeBusinessLayer.Business
{
    public class AttgridRSAUnschedShifts : IEntity<AttgridRSAUnschedShiftsDTO>
    {
        #region Constructors

        public AttgridRSAUnschedShifts()
        {
            // Gives data a value right after construction; callers can still overwrite it through
            // the public setter, including with null.
            data = new AttgridRSAUnschedShiftsDTO();
        }
        #endregion Constructors

        public AttgridRSAUnschedShiftsDTO data { get; set; }
    }
}
