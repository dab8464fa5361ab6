/*
 * Reads insemination records for a saved-date range and optional breed-line names, one row per
 * insemination event linked to a sow, mapped to InseminationDto. The first boar is found through
 * the insemination's boar entity ID, the second through its registration number within the first
 * boar's breeder and farm. The date filter uses the saved time of the insemination's own document,
 * and Reinseminace is always returned as 0.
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

    public class InseminationSqlRepository : SqlRepositoryBase
	{
        /// <summary>
        /// Boar 2 depends on R2: when the first boar has no register row, R2's breeder and farm are
        /// NULL, the R3 match fails, and both boar-2 columns come back NULL. The line filter uses
        /// N2, the sow's line, not the boar's.
        /// </summary>
        const string Insemination = 
"SELECT " +
"  D.Saved as DatumZadani," +
"  S.TatooNumber as CisloTetovani," +
"  R.RegNumber as CisloUsniZnamky," +
"  EE.Cycle as Parita," +
"  I.DateInsemination as DatumInseminace," +
"  B.TatooNumber as CisloTetovaniKance1," +
"  R2.RegNumber as RegistrKance1," +
"  B2.TatooNumber as CisloTetovaniKance2," +
"  R3.RegNumber as RegistrKance2," +
"  0 as Reinseminace " +
" FROM     " +
"  Register R" +
"  INNER JOIN Sows S ON S.EntityUID = R.EntityUID" +
"  LEFT OUTER JOIN NumberNames N2 ON N2.Number = S.BreedLine AND N2.CodeType = 'SWB' AND (N2.BreederID = 0 OR N2.BreederID = R.BreederID) AND (N2.FarmCode = '' OR N2.FarmCode = R.FarmCode)" +
"  INNER JOIN EntitiesEvents EE ON EE.EntityUID = R.EntityUID" +
"  INNER JOIN Inseminations I ON I.EventUID = EE.EventUID  " +
"  LEFT OUTER JOIN Boars B ON B.EntityUID=I.BoarUID   " +
"  LEFT OUTER JOIN Register R2 on R2.Entityuid=B.EntityUID " +
"  LEFT OUTER JOIN NumberNames N ON N.Number = B.BreedLine AND N.CodeType = 'SWB' AND (N.BreederID = 0 OR N.BreederID = R.BreederID) AND (N.FarmCode = '' OR N.FarmCode = R.FarmCode)" +
"  LEFT OUTER JOIN Register R3 on R3.RegNumber = I.BoarRegNumber and R3.BreederID = R2.BreederID and R3.FarmCode = R2.FarmCode" +
"  LEFT OUTER JOIN Boars B2 ON B2.EntityUID = R3.EntityUID" +
"  INNER JOIN Documents D on D.DocumentUID = I.DocumentUID " +
" WHERE " +
"  (@IgnoreLineNumber = 1 OR N2.LongName IN @LineNumber) AND " +
"  D.Saved BETWEEN @FromDate and @ToDate" +
" ORDER BY " +
"  D.Saved";
        //------------------------------------------------------------------
		//
		//  Public members
		//  
		//------------------------------------------------------------------

        public InseminationSqlRepository(string connectionString) : base(connectionString)
		{

		}

        public IEnumerable<InseminationDto> GetInseminationList(DateTime from, DateTime to, string[] lineNumber)
		{
			using (var c = GetOpenConnection())
			{
                // A null lineNumber turns the line filter off; the range test is BETWEEN, so both
                // from and to are inclusive.
                var result = c.Query<InseminationDto>(
                    Insemination,
                    new
                    {
                        FromDate = from,
                        ToDate = to,
                        LineNumber = lineNumber,
                        IgnoreLineNumber = lineNumber == null
                    });
				return result;
			}
		}
	}
}
