/*
 * Holds one sow register row returned by SowsSqlRepository.
 */
using System;

namespace SoldeTro.Data.Dto.Pigmatic
{
    public class SowDto
    {
        public DateTime DatumZadani { get; set; }

        public string TnCisloFarmy { get; set; }
        public string CisloTetovani { get; set; }

        public string CisloUsniZnamky { get; set; }

        public DateTime DatumZarazeni { get; set; }

        public string Linie { get; set; }

        public DateTime DatumNarozeni { get; set; }

        public string CisloTetovaniOtce { get; set; }

        public string CisloTetovaniMatky { get; set; }

        public string Pritomna { get; set; }

        /// <summary>
        /// Nullable because the removal-event join is optional; it stays null when the sow has no
        /// BL or LOS event.
        /// </summary>
        public DateTime? DatumZadaniVyrazeni { get; set; }

        /// <summary>
        /// Null whenever Pritomna is Y, since the query blanks ToDate in that case.
        /// </summary>
        public DateTime? DatumVyrazeni { get; set; }
    }
}
