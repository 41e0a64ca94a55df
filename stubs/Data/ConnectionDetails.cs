// Stand-in for the maker's data framework: where the data layer connects.
namespace welrobex.Common.Data
{
    public enum DataBaseType { MSSql }

    public class ConnectionDetails
    {
        public string ConnectionString { get; }

        public ConnectionDetails(string connectionString, DataBaseType databaseType, int poolCap, int poolMin, int poolOptimal, int poolConnectionAttempts, int poolConnectionAttemptTimeout, int poolConnectionIdleTimeout, bool enablePooling)
        {
            ConnectionString = connectionString;
        }
    }
}
