/*
 * Reads insemination events into InseminationDto rows with Dapper. It uses the same register, sow,
 * line-name, event and document joins as the farrowing query, but takes the Inseminations table
 * instead. Up to three boar registration numbers per event are each looked up through Register and
 * Boars with outer joins, so an unknown boar leaves its tattoo null without dropping the row.
 */
using SoldeTro.Data.Dto.Pigmatic;
using SoldeTro.Data.Repository.Sql;
using System.Collections.Generic;
using System;
using Dapper;

namespace SoldeTro.Data.Repository.Pigmatic.Sql
{

    public class InseminationsSqlRepository : SqlRepositoryBase
    {
        public InseminationsSqlRepository(string connectionString) : base(connectionString)
        {

        }

        /// <summary>
        /// from and to bound Documents.Saved inclusively. A null lineNumber sets IgnoreLineNumber
        /// and returns all lines, including sows whose BreedLine has no NumberNames entry;
        /// otherwise those sows fail the IN test because LongName is null.
        /// </summary>
        public IEnumerable<InseminationDto> GetInseminationList(DateTime from, DateTime to, string[] lineNumber)
        {
            using (var con = GetOpenConnection())
            {
                // Parita is the stored cycle plus one, so Cycle 2 reports 3. Reinseminace becomes
                // R only for event type IN2. Dapper expands IN @LineNumber into one parameter per
                // array element.
                return con.Query<InseminationDto>(
@"SELECT  
    D.Saved as DatumZadani,  
    S.TatooNumber as CisloTetovani,  
    R.RegNumber as CisloUsniZnamky,  
    EE.Cycle + 1 as Parita,  
    E.EventDate as DatumInseminace,  
    B1.TatooNumber as CisloTetovaniKance1,  
    I.BoarRegNumber RegistrKance1,  
    B2.TatooNumber CisloTetovaniKance2, 
    I.BoarRegNumber2 RegistrKance2, 
    B3.TatooNumber CisloTetovaniKance3,
    I.BoarRegNumber3 RegistrKance3,
    CASE WHEN E.EventTypeCode = 'IN2' THEN 'R' else NULL end as Reinseminace
FROM  
    Register R  
    inner join Sows S on S.EntityUID=R.EntityUID  
    LEFT OUTER JOIN NumberNames N ON N.Number=S.BreedLine AND N.CodeType='SWB' AND (N.BreederID=0 OR N.BreederID=R.BreederID) AND (N.FarmCode='' OR N.FarmCode=R.FarmCode)  
    inner join EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState <3  
    inner join Events E on E.EventUID=EE.EventUID  
    inner join Inseminations I on I.EventUID=EE.EventUID 
     inner join Documents D on D.DocumentUID = E.DocumentUID
    left outer join Register R1 on R1.RegNumber = I.BoarRegNumber
    left outer join Boars B1 on B1.EntityUID = R1.EntityUID
    left outer join Register R2 on R2.RegNumber = I.BoarRegNumber2
    left outer join Boars B2 on B2.EntityUID = R2.EntityUID
    left outer join Register R3 on R3.RegNumber = I.BoarRegNumber3
    left outer join Boars B3 on B3.EntityUID = R3.EntityUID
WHERE  
    (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND  
    D.Saved between @FromDate and @ToDate 
ORDER BY  
    D.Saved", new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null ? true : false });
            }
        }
    }
}
