/*
 * Builds ConnectionDetails from a ready connection string and stores them on the static DataLayer;
 * each call replaces the details stored before.
 */
using welrobex.Common.Data;
using System.Data.SqlClient;

namespace iTimeBusinessLayer.ConnectionSettings
{       
    public static class ConnectionSettings
    {
        /// Using an already built connection string, create the connection details.
        public static void SetConnectionDetails(string connectionString, DataBaseType databaseType = DataBaseType.MSSql, int poolCap = 4, int poolMin = 4, int poolOptimal = 4, int poolConnectionAttempts = 2, int poolConnectionAttemptTimeout = 3, int poolConnectionIdleTimeout = 60, bool enablePooling = false)
        {
            // Arguments are passed by position, so their order must match the ConnectionDetails
            // constructor; by default the database is MSSql and pooling is off.
            DataLayer.ConnectionDetails = new ConnectionDetails(connectionString, databaseType, poolCap, poolMin,poolOptimal, poolConnectionAttempts, poolConnectionAttemptTimeout, poolConnectionIdleTimeout, enablePooling);
        }
    }
}
