/*
 * Reads tattooed-piglet records, one per weaning entry that hangs off a sow's farrowing and
 * carries a tattooed-piglet count, mapped to TattooedPigletDto. The mother's and father's
 * breed-line names come back separately, so the Excel layer can combine them with
 * LordalinExcelRepository.GetLinie.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dapper;

using SoldeTro.Data.Repository.Sql;
using SoldeTro.Data.Dto.Pigmatic;

namespace SoldeTro.Data.Repository.Pigmatic.Sql
{
    public class TattooedPigletsSqlRepository : SqlRepositoryBase
    {
        /// <summary>
        /// E is the farrowing event and gives the birth date; EE2 must point back to it through
        /// BaseEventUID for the same sow, with EditState below 2, and be a weaning. The farrowing
        /// entry's own BaseEventUID must be an insemination, whose boar gives the father's line
        /// through N2. The date filter uses the weaning's document, and rows whose CustomCode2 is
        /// NULL are skipped.
        /// </summary>
        const string TattooedPiglets =
" SELECT "+
"   D.Saved as DatumZadani,"+
"   S.TatooNumber as CisloTetovani,"+
"   R.RegNumber as CisloUsniZnamky," +
"   N1.LongName LinieMatky," +
"   N2.LongName LinieOtce," +
" " +
"   E.EventDate DatumNarozeni, " +
"   E2.CustomCode2 PocetTetovanychSelat," +
"   E2.CustomText PrvniCisloTetovani" +
"  FROM " +
"   Register R" +
"   INNER JOIN Sows S on S.EntityUID = R.EntityUID" +
"   LEFT OUTER JOIN NumberNames N ON N.Number=S.BreedLine AND N.CodeType='SWB' AND (N.BreederID=0 OR N.BreederID=R.BreederID) AND (N.FarmCode='' OR N.FarmCode=R.FarmCode)" +
"   INNER JOIN EntitiesEvents EE on EE.EntityUID = R.EntityUID and EE.EditState < 3" +
"   INNER JOIN Events E on E.EventUID = EE.EventUID" +
"   INNER JOIN Farrowings FW on FW.EventUID = EE.EventUID" +
"   INNER JOIN EntitiesEvents EE2 on EE2.BaseEventUID = E.EventUID and EE2.EntityUID = EE.EntityUID and EE2.EditState < 2" +
"   INNER JOIN Events E2 on E2.EventUID = EE2.EventUID" +
"   INNER JOIN Weanings WN on WN.EventUID = EE2.EventUID" +
"   INNER JOIN Inseminations I on EE.BaseEventUID = I.EventUID" +
"   LEFT OUTER JOIN NumberNames N1 ON N1.Number = S.BreedLine AND N1.CodeType = 'SWB' AND(N1.BreederID = 0 OR N1.BreederID = R.BreederID) AND(N1.FarmCode = '' OR N1.FarmCode = R.FarmCode)" +
"   LEFT OUTER JOIN Register R2 on R2.RegNumber = I.BoarRegNumber and R2.BreederID = R.BreederID and R2.FarmCode = R.FarmCode" +
"   LEFT OUTER JOIN Boars B on B.EntityUID = R2.EntityUID" +
"   LEFT OUTER JOIN NumberNames N2 ON N2.Number = B.BreedLine AND N2.CodeType = 'SWB' AND(N2.BreederID = 0 OR N2.BreederID = R.BreederID) AND(N2.FarmCode = '' OR N2.FarmCode = R.FarmCode)" +
"  " +
"   INNER JOIN Documents D on D.DocumentUID = E2.DocumentUID" +
" WHERE " +
"  (@IgnoreLineNumber = 1 OR N.LongName IN @LineNumber) AND " +
"  D.Saved BETWEEN @FromDate and @ToDate" +
"  AND E2.CustomCode2 is NOT NULL" +
" ORDER BY " +
"  D.Saved" +
" ";
        //------------------------------------------------------------------
        //
        // Public members
        //
        //------------------------------------------------------------------

        public TattooedPigletsSqlRepository(string connectionString) : base (connectionString)
		{

		}

        /// <summary>
        /// A null lineNumber turns off the filter on the sow's line name; Dapper buffers the rows
        /// before the connection closes.
        /// </summary>
        public IEnumerable<TattooedPigletDto> GetTattooedPigletList(DateTime from, DateTime to, string[] lineNumber)
		{
			using (var c = GetOpenConnection())
			{
                var result = c.Query<TattooedPigletDto>(
                    TattooedPiglets, 
                    new { FromDate = from, ToDate = to, LineNumber = lineNumber, IgnoreLineNumber = lineNumber == null });
				return result;
			}
		}

    }
}
