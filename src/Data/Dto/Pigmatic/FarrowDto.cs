/*
 * Holds one farrowing row as filled by FarrowsSqlRepository, with counts carried as strings;
 * PocetMrtveNarozenych arrives already computed as total born minus live born.
 */
using System;

namespace SoldeTro.Data.Dto.Pigmatic
{
    public class FarrowDto
    {
        public DateTime DatumZadani { get; set; }

        public string TnCisloFarmy { get; set; }
        public string CisloTetovani { get; set; }

        public string CisloUsniZnamky { get; set; }

        public string Parita { get; set; }

        public DateTime DatumOpraseni { get; set; }

        public string PocetZiveNarozenych { get; set; }

        public string PocetMrtveNarozenych { get; set; }
    }
}
