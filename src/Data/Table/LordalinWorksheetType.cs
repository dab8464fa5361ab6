/*
 * Five worksheet kinds; SeznamPrasnic is the first member, so it is the default value.
 */
namespace SoldeTro.Excel
{
    public enum LordalinWorksheetType
    {
        SeznamPrasnic,
        Inseminace,
        Porod,
        Odstav,
        TetovanaSelata
    }

}
