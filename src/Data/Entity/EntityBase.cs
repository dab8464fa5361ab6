/*
 * Empty abstract root for entity classes; the protected constructor means only subclasses can be
 * instantiated.
 */
namespace SoldeTro.Data.Entity
{
    public abstract class EntityBase
    {
        protected EntityBase()
        {
            
        }
    }
}
