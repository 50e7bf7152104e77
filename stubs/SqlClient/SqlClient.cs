// Stand-in for SQL Server's client (System.Data.SqlClient), which cannot run here: only the members
// that Lab4DataAccess calls, handing the stored-procedure calls to MariaDB through MySqlConnector.
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection connection;

        public SqlConnection(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
        }

        public void Open() => connection.Open();

        public void Close() => connection.Close();

        public void Dispose() => connection.Dispose();
    }

    public class SqlCommand : IDisposable
    {
        internal readonly MySqlCommand command;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            command = new MySqlCommand(cmdText, connection.connection);
            Parameters = new SqlParameterCollection(command.Parameters);
        }

        public CommandType CommandType
        {
            get => command.CommandType;
            set => command.CommandType = value;
        }

        public SqlParameterCollection Parameters { get; }

        public int ExecuteNonQuery() => command.ExecuteNonQuery();

        public void Dispose() => command.Dispose();
    }

    public class SqlParameterCollection
    {
        private readonly MySqlParameterCollection parameters;

        internal SqlParameterCollection(MySqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// Returns a MySqlConnector parameter, unlike the real SqlParameterCollection.Add, which
        /// gives a SqlParameter; the SqlDbType is turned into a DbType by way of a temporary
        /// SqlParameter.
        /// </summary>
        public MySqlParameter Add(string parameterName, SqlDbType sqlDbType) =>
            parameters.Add(new MySqlParameter { ParameterName = parameterName, DbType = new SqlParameter { SqlDbType = sqlDbType }.DbType });

        public MySqlParameter AddWithValue(string parameterName, object value) => parameters.AddWithValue(parameterName, value);
    }

    public class SqlDataAdapter : IDisposable
    {
        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (var adapter = new MySqlDataAdapter(SelectCommand.command))
                return adapter.Fill(dataTable);
        }

        /// <summary>
        /// This stub's Dispose does nothing, while the real SqlDataAdapter's Dispose releases its
        /// component resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
