/*
 * Gives entity repositories one GetAll that reads a whole table, with each subclass naming the
 * table and supplying an optional filter.
 */
using System.Collections.Generic;
using System.Linq;

using Dapper;

using SoldeTro.Data.Entity;
using SoldeTro.Data.Repository.Sql;

namespace SoldeTro.Data.Repository.Sql
{
    //------------------------------------------------------------------
	//
	//  Types
	//
	//------------------------------------------------------------------

    public abstract class EntitySqlRepositoryBase<TEntity> : SqlRepositoryBase
        where TEntity : EntityBase
	{
        //------------------------------------------------------------------
		//
		//  Public members
		//  
		//------------------------------------------------------------------

        protected EntitySqlRepositoryBase(string connectionString) : base (connectionString)
		{

		}

        public IEnumerable<TEntity> GetAll()
        {
            using (var c = GetOpenConnection())
            {
                // Both parts are spliced into the text, so WhereClause must hold its own WHERE
                // keyword or be empty. ToList reads every row while the connection is still open.
                // Example: DatabaseFiles with WHERE DatabaseName = 'Pigmatic' gives SELECT * FROM
                // DatabaseFiles WHERE DatabaseName = 'Pigmatic'.
                return c.Query<TEntity>(string.Format("SELECT * FROM {0} {1}", TableName, WhereClause)).ToList();
            }
        }

        //------------------------------------------------------------------
		//
		//  Protected members
		//  
		//------------------------------------------------------------------

        protected abstract string TableName
        {
            get;
        }

        protected abstract string WhereClause
        {
            get;
        }

	}
}
