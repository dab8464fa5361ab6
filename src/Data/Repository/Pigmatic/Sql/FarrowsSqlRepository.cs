/*
 * Reads farrowing events into FarrowDto rows with Dapper. Each row joins a register entry to its
 * sow, its event links with EditState below 3, the farrowing details and the document that saved
 * the event. Results are filtered by that document's save time and optionally by breed-line name,
 * and come back ordered by save time.
 */
using System;
using SoldeTro.Data.Dto.Pigmatic;
using SoldeTro.Data.Repository.Sql;
using System.Collections.Generic;
using Dapper;

namespace SoldeTro.Data.Repository.Pigmatic.Sql
{
    public class FarrowsSqlRepository : SqlRepositoryBase
    {
        public FarrowsSqlRepository(string connectionString) : base(connectionString)
        {

        }

        /// <summary>
        /// Both bounds are inclusive through BETWEEN, so a to value at midnight leaves out
        /// documents saved later that day; a null lineNumber disables the line filter, while an
        /// empty array keeps the filter and matches no row.
        /// </summary>
        public IEnumerable<FarrowDto> GetFarrowList(DateTime from, DateTime to, string[] lineNumber)
        {
            using (var con = GetOpenConnection())
            {
                // Dapper buffers rows by default, so the list is complete before the using block
                // disposes the connection. The dead-born count is TotalBorn cast to int minus
                // LiveBorn, so 12 and 10 give 2.
                return con.Query<FarrowDto>(
@"SELECT  
    D.Saved as DatumZadani,  
    S.TatooNumber as CisloTetovani,  
    R.RegNumber as CisloUsniZnamky,  
    EE.Cycle as Parita,  
    E.EventDate as DatumOpraseni,  
    F.LiveBorn as PocetZiveNarozenych,  
    cast(F.TotalBorn as int) - F.LiveBorn as PocetMrtveNarozenych 
FROM  
    Register R  
    inner join Sows S on S.EntityUID=R.EntityUID  
    LEFT OUTER JOIN NumberNames N ON N.Number=S.BreedLine AND N.CodeType='SWB' AND (N.BreederID=0 OR N.BreederID=R.BreederID) AND (N.FarmCode='' OR N.FarmCode=R.FarmCode)  
    inner join EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState <3  
    inner join Events E on E.EventUID=EE.EventUID  
    inner join Farrowings F on F.EventUID=EE.EventUID  
    inner join Documents D on D.DocumentUID = E.DocumentUID
WHERE  
    (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND  
    D.Saved between @FromDate and @ToDate 
ORDER BY  
    D.Saved", new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null ? true : false });
            }
        }
    }
}
