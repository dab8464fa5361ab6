/*
 * Holds a connection string and hands derived repositories a freshly opened SQL Server connection
 * on each request.
 */
using System.Data.SqlClient;

namespace SoldeTro.Data.Repository.Sql
{
    public abstract class SqlRepositoryBase
    {
        #region Public members

        protected SqlRepositoryBase(string connectionString)
        {
            _connectionString = connectionString;
        }

        #endregion Public members

        #region Protected members

        /// <summary>
        /// Opens the open connection.
        /// </summary>
        protected SqlConnection GetOpenConnection()
        {
            // Each call makes a new connection; the caller owns it and must dispose it, as the
            // repositories here do with a using block.
            var c = new SqlConnection(_connectionString);
            c.Open();
            return c;
        }

        #endregion Protected members

        #region Private members

        private readonly string _connectionString;

        #endregion Private members
    }
}
