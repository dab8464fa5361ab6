/*
 * Plain data holder with two DateTime and eight string properties; PocetTetovanychSelat and
 * PrvniCisloTetovani are text, so a consumer must parse them before doing arithmetic on them.
 */
using System;

namespace SoldeTro.Data.Dto.Pigmatic
{
    public class TattooedPigletDto
    {
        public DateTime DatumZadani { get; set; }
        public string TnCisloFarmy { get; set; }
        public string CisloTetovani { get; set; }

        public string CisloUsniZnamky { get; set; }

        public string LinieMatky { get; set; }

        public string LinieOtce { get; set; }

        public string PohlaviSelat { get; set; }

        public DateTime DatumNarozeni { get; set; }

        public string PocetTetovanychSelat { get; set; }

        public string PrvniCisloTetovani { get; set; }
    }
}
