/*
 * Plain data holder with two DateTime and five string properties; PocetOdstavenych is text and
 * must be parsed before it is used as a number.
 */
using System;

namespace SoldeTro.Data.Dto.Pigmatic
{
    public class WeanDto
    {
        public DateTime DatumZadani { get; set; }
        public string TnCisloFarmy { get; set; }
        public string CisloTetovani { get; set; }
        public string CisloUsniZnamky { get; set; }
        public string Parita { get; set; }
        public DateTime DatumOdstavu { get; set; }
        public string PocetOdstavenych { get; set; }
    }
}
