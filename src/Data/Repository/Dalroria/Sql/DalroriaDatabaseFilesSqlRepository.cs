/*
 * Supplies the table name and filter that EntitySqlRepositoryBase.GetAll splices into its query,
 * so GetAll here runs SELECT * FROM DatabaseFiles WHERE DatabaseName = 'Pigmatic' and maps each
 * row to DatabaseFilesEntity.
 */
using SoldeTro.Data.Entity.Valdeno;
using SoldeTro.Data.Repository.Sql;

namespace SoldeTro.Data.Repository.Dalroria.Sql
{
    //------------------------------------------------------------------
	//
	//  Types
	//
	//------------------------------------------------------------------

    public class DalroriaDatabaseFilesSqlRepository : EntitySqlRepositoryBase<DatabaseFilesEntity>
	{
        //------------------------------------------------------------------
		//
		//  Public members
		//  
		//------------------------------------------------------------------

        public DalroriaDatabaseFilesSqlRepository(string connectionString) : base(connectionString)
        {
        }

        //------------------------------------------------------------------
		//
		//  Protected members
		//  
		//------------------------------------------------------------------

        protected override string TableName
        {
            get
            {
                return "DatabaseFiles";
            }
        }

        protected override string WhereClause 
        {
            get
            {
                // The text carries its own WHERE keyword because GetAll appends it verbatim after
                // the table name; the value is a literal in the SQL, not a parameter.
                return "WHERE DatabaseName = 'Pigmatic'";
            }
        }
        
	}
}
