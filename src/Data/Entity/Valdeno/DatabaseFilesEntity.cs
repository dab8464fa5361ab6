/*
 * Describes one database file and formats it as a display label.
 */
namespace SoldeTro.Data.Entity.Valdeno
{
    public class DatabaseFilesEntity : EntityBase
    {
        public string DatabaseName { get; set; }

        public string Suffix { get; set; }

        public string Description { get; set; }

        public override string ToString()
        {
            // Suffix "0" is left out of the label: name Farm, suffix 2, description d gives Farm_2
            // (d), suffix 0 gives Farm (d), and a null suffix gives Farm_ (d).
            if (Suffix == "0")
                return $"{DatabaseName} ({Description})";
            else
                return $"{DatabaseName}_{Suffix} ({Description})";
        }
    }
}
