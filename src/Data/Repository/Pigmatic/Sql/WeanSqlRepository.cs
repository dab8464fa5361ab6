/*
 * Reads weaning records for a saved-date range and optional breed-line names: each sow event entry
 * with EditState below 3 that is a weaning becomes one WeanDto row with parity, weaning date and
 * number of weaned piglets.
 */
using System.Collections.Generic;
using System.Linq;
using System;

using Dapper;

using SoldeTro.Data.Dto.Pigmatic;
using SoldeTro.Data.Repository.Sql;

namespace SoldeTro.Data.Repository.Pigmatic.Sql
{
    //------------------------------------------------------------------
	//
	//  Types
	//
	//------------------------------------------------------------------

    public class WeanSqlRepository : SqlRepositoryBase
	{
        /// <summary>
        /// A sow whose BreedLine has no NumberNames entry for the SWB code type, its breeder (or 0)
        /// and its farm (or empty) gets a NULL line name and is left out whenever a line filter is
        /// given.
        /// </summary>
        const string Wean = 
"SELECT "+
"  D.Saved as DatumZadani,"+
"  S.TatooNumber as CisloTetovani,"+
"  R.RegNumber as CisloUsniZnamky,"+
"  EE.Cycle as Parita,"+
"  E.EventDate as DatumOdstavu,"+
"  Wn.CountOK as PocetOdstavenych"+
" FROM"+
"  Register R"+
"  INNER JOIN Sows S on S.EntityUID=R.EntityUID"+
"  LEFT OUTER JOIN NumberNames N ON N.Number=S.BreedLine AND N.CodeType='SWB' AND (N.BreederID=0 OR N.BreederID=R.BreederID) AND (N.FarmCode='' OR N.FarmCode=R.FarmCode)"+
"  INNER JOIN EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState <3"+
"  INNER JOIN Events E on E.EventUID=EE.EventUID"+
"  INNER JOIN Weanings Wn on Wn.EventUID=EE.EventUID "+
"  INNER JOIN Documents D on D.DocumentUID = E.DocumentUID " +
" WHERE " +
"  (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND " +
"  D.Saved BETWEEN @FromDate and @ToDate" +
" ORDER BY " +
"  D.Saved";
        //------------------------------------------------------------------
		//
		//  Public members
		//  
		//------------------------------------------------------------------

        public WeanSqlRepository(string connectionString) : base (connectionString)
		{

		}

        /// <summary>
        /// lineNumber == null sets IgnoreLineNumber, which turns the line filter off.
        /// </summary>
        public IEnumerable<WeanDto> GetWeanList(DateTime from, DateTime to, string[] lineNumber)
		{
			using (var c = GetOpenConnection())
			{
                var result = c.Query<WeanDto>(
                    Wean, 
                    new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null });
				return result;
			}
		}

	}
}
