/*
 * Runs SQL text against PostgreSQL through Npgsql and returns a scalar, an affected-row count or a
 * filled DataSet. Each public method builds its connection and its command, the latter through the
 * private CreateCommand, inside using blocks, so both are disposed when the method returns or
 * throws and nothing is kept between calls.
 */
using System.Data;

using Npgsql;

namespace PerformanceComparison.ADO
{
    /// <summary>
    /// Runs plain SQL text against the database. Each call opens and closes its own connection.
    /// </summary>
    public static class SqlHelper
    {
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText))
            {
                // The connection is opened only after the command exists, since building the
                // command needs the connection object but not an open one.
                connection.Open();
                // Returns the first column of the first row, or null when the query yields no
                // rows.
                return command.ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText))
            {
                connection.Open();
                // Returns the number of rows the command affected.
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads every row that the command returns into a new DataSet.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, commandType, commandText))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                DataSet dataSet = new DataSet();
                // There is no Open call here: Fill opens the closed connection itself and closes
                // it again, and each result set becomes one table of the DataSet.
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, CommandType commandType, string commandText)
        {
            NpgsqlCommand command = new NpgsqlCommand(commandText, connection);
            command.CommandType = commandType;
            return command;
        }
    }
}
