/*
 * Cell formatting choice with two values; General is the default because it is the zero member.
 */
namespace SoldeTro.Excel
{
    public enum ExcelCellType
    {
        General,
        DateTime
    }
}
