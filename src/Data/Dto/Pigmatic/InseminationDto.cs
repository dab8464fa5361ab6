/*
 * Holds one insemination row returned by InseminationsSqlRepository; Parita here is the event
 * cycle plus one, unlike the farrowing row, which uses the cycle as stored.
 */
using System;

namespace SoldeTro.Data.Dto.Pigmatic
{
    public class InseminationDto
    {
        public DateTime DatumZadani { get; set; }
        public string TnCisloFarmy { get; set; }
        public string CisloTetovani { get; set; }

        public string CisloUsniZnamky { get; set; }

        public string Parita { get; set; }

        public DateTime DatumInseminace { get; set; }

        public string CisloTetovaniKance1 { get; set; }

        public string RegistrKance1 { get; set; }

        public string CisloTetovaniKance2 { get; set; }

        public string RegistrKance2 { get; set; }

        /// <summary>
        /// Set to R for IN2 events, otherwise null.
        /// </summary>
        public string Reinseminace { get; set; }
    }
}
