/*
 * Produces three variants of a sow list, all mapped to SowDto with the same columns, for a
 * saved-date range and optional breed-line names. Pregnant rows come from insemination events,
 * reserved rows from the sow's other events, and farrowing rows from any event of a sow that has a
 * recorded farrowing. Each variant feeds a different end date into the database function that
 * fills Pritomna. Every variant needs a mother register entry in the sow's own breeder and farm,
 * and DatumZadaniVyrazeni is always NULL.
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

    public class SowSqlRepository : SqlRepositoryBase
	{
        /// <summary>
        /// One row per insemination entry with EditState below 3. The boar register join is INNER,
        /// so an insemination whose BoarRegNumber has no register row in the sow's breeder and farm
        /// drops the row; the reinsemination date is the end date passed to
        /// IS_Today_In_This_Period. DatumNarozeni comes from the sow's own farrowing record through
        /// S.FarrowingUID and is NULL when there is none.
        /// </summary>
        const string SowPregnant = 
"SELECT" +
"  D.Saved as DatumZadani," +
"  S.TatooNumber as CisloTetovani," +
"  R.RegNumber as CisloUsniZnamky," +
"  E.EventDate as DatumZarazeni," +

"  N.LongName as Linie," +
"  E2.EventDate as DatumNarozeni," +
"  R4.RegNumber as CisloTetovaniOtce," +
"  R3.RegNumber as CisloTetovaniMatky," +
"  dbo.IS_Today_In_This_Period(E.EventDate, I.DateReinseminational , S.DateRemove) as Pritomna," +
"  NULL as DatumZadaniVyrazeni," +
"  S.DateRemove AS DatumVyrazeni" +
" FROM" +
"  Register R" +
"  INNER JOIN Sows S on S.EntityUID = R.EntityUID" +
"  LEFT OUTER JOIN NumberNames N ON N.Number = S.BreedLine AND N.CodeType = 'SWB' AND(N.BreederID = 0 OR N.BreederID = R.BreederID) AND(N.FarmCode = '' OR N.FarmCode = R.FarmCode)" +
"  INNER JOIN EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState < 3" +
"  INNER JOIN Events E on E.EventUID = EE.EventUID" +
"  INNER JOIN Inseminations I on I.EventUID = EE.EventUID" +
"  INNER JOIN Register R2 on R2.RegNumber = I.BoarRegNumber and R2.BreederID = R.BreederID and R2.FarmCode = R.FarmCode" +
"  LEFT OUTER JOIN Boars B on B.EntityUID = R2.EntityUID" +
"  LEFT OUTER JOIN NumberNames N3 ON N3.Number = B.BreedLine AND N3.CodeType = 'SWB' AND(N3.BreederID = 0 OR N3.BreederID = R.BreederID) AND(N3.FarmCode = '' OR N3.FarmCode = R.FarmCode)" +
"  INNER JOIN Register R3 on R3.EntityUID = S.MotherUID and R3.FarmCode = R.FarmCode and R3.BreederID = R.BreederID" +
"  LEFT OUTER JOIN Register R4 on R4.EntityUID = S.FatherUID and R4.FarmCode = R.FarmCode and R4.BreederID = R.BreederID" +
"  LEFT OUTER JOIN Farrowings FW on FW.EventUID = S.FarrowingUID" +
"  LEFT OUTER JOIN Events E2 on FW.EventUID = E2.EventUID" +

"  INNER JOIN Documents D on D.DocumentUID = E.DocumentUID " +
" WHERE " +
"  (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND " +
"  D.Saved BETWEEN @FromDate and @ToDate" +
" ORDER BY" +
"  D.Saved";

        /// <summary>
        /// One row per event entry with EditState below 3 that is not an insemination, which the
        /// NOT EXISTS test ensures; DatumZarazeni is NULL and the Pritomna call gets NULL as its
        /// end date.
        /// </summary>
        const string SowReserved = 
"SELECT" +
"  D.Saved as DatumZadani," +
"  S.TatooNumber as CisloTetovani," +
"  R.RegNumber as CisloUsniZnamky," +
"  NULL as DatumZarazeni," +
"  N.LongName as Linie," +
"  E2.EventDate as DatumNarozeni," +
"  R4.RegNumber as CisloTetovaniOtce," +
"  R3.RegNumber as CisloTetovaniMatky," +
"  dbo.IS_Today_In_This_Period(E.EventDate, NULL, S.DateRemove) as Pritomna," +
"  NULL as DatumZadaniVyrazeni," +
"  S.DateRemove AS DatumVyrazeni" +
" FROM" +
"  Register R" +
"  INNER JOIN Sows S on S.EntityUID = R.EntityUID" +
"  LEFT OUTER JOIN NumberNames N ON N.Number = S.BreedLine AND N.CodeType = 'SWB' AND(N.BreederID = 0 OR N.BreederID = R.BreederID) AND(N.FarmCode = '' OR N.FarmCode = R.FarmCode)" +
"  INNER JOIN EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState < 3" +
"  INNER JOIN Events E on E.EventUID = EE.EventUID" +
"  INNER JOIN Register R3 on R3.EntityUID = S.MotherUID and R3.FarmCode = R.FarmCode and R3.BreederID = R.BreederID" +
"  LEFT OUTER JOIN Register R4 on R4.EntityUID = S.FatherUID and R4.FarmCode = R.FarmCode and R4.BreederID = R.BreederID" +
"  LEFT OUTER JOIN Farrowings FW on FW.EventUID = S.FarrowingUID" +
"  LEFT OUTER JOIN Events E2 on FW.EventUID = E2.EventUID" +
"  INNER JOIN Documents D on D.DocumentUID = E.DocumentUID " +
" WHERE " +
"  (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND " +
"  D.Saved BETWEEN @FromDate and @ToDate" +
"  AND NOT EXISTS(SELECT EventUID From Inseminations where EventUID = EE.EventUID)" +
" ORDER BY" +
"  D.Saved";

        /// <summary>
        /// Rows are per event entry of a sow, but the farrowing and its event are INNER joins on
        /// S.FarrowingUID, so sows without a farrowing record are left out. The Pritomna end date
        /// is the date of an entry named Weaning; a sow with several such entries yields one row
        /// per entry for each event, and none gives a NULL end date.
        /// </summary>
        const string SowFarrowing =
"SELECT" +
"  D.Saved as DatumZadani," +
"  S.TatooNumber as CisloTetovani," +
"  R.RegNumber as CisloUsniZnamky," +
"  E.EventDate as DatumZarazeni," +
"  N.LongName as Linie," +
"  E2.EventDate as DatumNarozeni," +
"  R4.RegNumber as CisloTetovaniOtce," +
"  R3.RegNumber as CisloTetovaniMatky," +
"  dbo.IS_Today_In_This_Period(E.EventDate, E3.EventDate , S.DateRemove) as Pritomna," +
"  NULL as DatumZadaniVyrazeni," +
"  S.DateRemove AS DatumVyrazeni" +
" FROM" +
"  Register R" +
"  INNER JOIN Sows S on S.EntityUID = R.EntityUID" +
"  LEFT OUTER JOIN NumberNames N ON N.Number = S.BreedLine AND N.CodeType = 'SWB' AND(N.BreederID = 0 OR N.BreederID = R.BreederID) AND(N.FarmCode = '' OR N.FarmCode = R.FarmCode)" +
"  INNER JOIN EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState < 3" +
"  INNER JOIN Events E on E.EventUID = EE.EventUID" +
"  INNER JOIN Register R3 on R3.EntityUID = S.MotherUID and R3.FarmCode = R.FarmCode and R3.BreederID = R.BreederID" +
"  LEFT OUTER JOIN Register R4 on R4.EntityUID = S.FatherUID and R4.FarmCode = R.FarmCode and R4.BreederID = R.BreederID" +
"  INNER JOIN Farrowings FW on FW.EventUID = S.FarrowingUID" +
"  INNER JOIN Events E2 on FW.EventUID = E2.EventUID" +
"  LEFT OUTER JOIN EntitiesEvents EE3 on EE3.EntityUID = S.EntityUID and EE3.EventTypeName = 'Weaning'" +
"  LEFT OUTER JOIN Events E3 on E3.EventUID = EE3.EventUID" +
"  INNER JOIN Documents D on D.DocumentUID = E.DocumentUID " +
" WHERE " +
"  (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND " +
"  D.Saved BETWEEN @FromDate and @ToDate" +
" ORDER BY" +
"  D.Saved";

        //------------------------------------------------------------------
		//
		//  Public members
		//  
		//------------------------------------------------------------------

		public SowSqlRepository(string connectionString) : base (connectionString)
		{

		}

        /// <summary>
        /// Runs SowReserved; a null lineNumber disables the line filter, while an empty array keeps
        /// it on.
        /// </summary>
        public IEnumerable<SowDto> GetReservedSowList(DateTime from, DateTime to, string[] lineNumber)
		{
			using (var c = GetOpenConnection())
			{
                var result = c.Query<SowDto>(
                    SowReserved,
                    new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null });
				return result;
			}
		}

		/// <summary>
		/// Runs SowPregnant with the same parameter object; Dapper buffers the rows before the
		/// using block closes the connection.
		/// </summary>
		public IEnumerable<SowDto> GetPregnantSowList(DateTime from, DateTime to, string[] lineNumber)
		{
			using (var c = GetOpenConnection())
			{
                var result = c.Query<SowDto>(
                    SowPregnant,
                    new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null});
				return result;
			}
		}

        /// <summary>
        /// Runs SowFarrowing; from and to are both inclusive because the query uses BETWEEN on the
        /// document's saved time.
        /// </summary>
        public IEnumerable<SowDto> GetFarrowingSowList(DateTime from, DateTime to, string[] lineNumber)
        {
            using (var c = GetOpenConnection())
            {                
                var result = c.Query<SowDto>(
                    SowFarrowing,
                    new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null});
                return result;
            }
        }    
    }
}
