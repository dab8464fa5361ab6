/*
 * Lists sows for an export window with Dapper. A sow qualifies through its BE event, whose saving
 * document gives DatumZadani. The row is kept when either that document or a BL or LOS event
 * document was saved inside the window, so sows removed in the window appear even if they were
 * registered earlier.
 */
using SoldeTro.Data.Repository.Sql;
using System;
using System.Collections.Generic;
using SoldeTro.Data.Dto.Pigmatic;
using Dapper;

namespace SoldeTro.Data.Repository.Pigmatic.Sql
{
    public class SowsSqlRepository : SqlRepositoryBase
    {
        public SowsSqlRepository(string connectionString) : base(connectionString)
        {
           
        }

        /// <summary>
        /// lineNumber works as in the other Pigmatic repositories: null skips the line filter, and
        /// otherwise only sows whose NumberNames long name is in the array remain.
        /// </summary>
        public IEnumerable<SowDto> GetSowsList(DateTime from, DateTime to, string[] lineNumber)
        {
            using (var con = GetOpenConnection())
            {
                // The ToDate literal acts as a marker: when ToDate matches it, Pritomna is Y and
                // DatumVyrazeni is null; otherwise Pritomna is N and DatumVyrazeni carries ToDate.
                // A sow with several BL or LOS events yields one row per event. There is no ORDER
                // BY, so row order is left to the server.
                return con.Query<SowDto>(
@"SELECT
    D.Saved as DatumZadani,
    S.TatooNumber as CisloTetovani,
    R.RegNumber as CisloUsniZnamky,
    R.FromDate as DatumZarazeni, 
    N.LongName as Linie,
    S.DateOfBirth as DatumNarozeni,
    S.Father as CisloTetovaniOtce,
    S.Mother as CisloTetovaniMatky,
    CASE WHEN R.ToDate='2070-12-31' THEN 'Y' ELSE 'N' END as Pritomna,
    BL.Saved as DatumZadaniVyrazeni, 
    CASE WHEN R.ToDate='2070-12-31' THEN NULL ELSE R.ToDate END as DatumVyrazeni
FROM
    Register R
    INNER JOIN Sows S on S.EntityUID=R.EntityUID
    LEFT OUTER JOIN NumberNames N ON N.Number=S.BreedLine AND N.CodeType='SWB' AND (N.BreederID=0 OR N.BreederID=R.BreederID) AND (N.FarmCode='' OR N.FarmCode=R.FarmCode)
    inner join EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState <3
    inner join Events E on E.EventUID = EE.EventUID and E.EventTypeCode='BE'
    inner join Documents D on D.DocumentUID = E.DocumentUID
    left outer join 
    (
        SELECT
            EE.EntityUID,
            E.EventDate, 
            D.Saved
        FROM
            EntitiesEvents EE
            inner join Events E on E.EventUID = EE.EventUID and E.EventTypeCode in ('BL','LOS') 
            inner join Documents D on D.DocumentUID = E.DocumentUID
        WHERE
            EE.EditState<3
    ) BL on BL.EntityUID = R.EntityUID
WHERE
    (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND

    (D.Saved between @FromDate and @ToDate 
    OR 
    BL.Saved between @FromDate and @ToDate)", new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null ? true : false });
            }
        }
    }
}
