/*
 * Declares a class with no members and no IEntity implementation, so it holds no data and does
 * nothing.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class isys_itime_MS_UpdateDailyRecords
    {
    }
}
