// Stand-in for Enterprise Library's data block: runs a stored procedure through ODBC.
using System;
using System.Data.Odbc;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string connectionString, bool isConnectionString)
        {
            return new Database(connectionString);
        }
    }

    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public object ExecuteScalar(string storedProcedureName, params object[] values)
        {
            using (var connection = new OdbcConnection(connectionString))
            using (var command = new OdbcCommand("{call " + storedProcedureName + "(" + string.Join(",", Array.ConvertAll(values, value => "?")) + ")}", connection))
            {
                foreach (var value in values) command.Parameters.AddWithValue("", value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
