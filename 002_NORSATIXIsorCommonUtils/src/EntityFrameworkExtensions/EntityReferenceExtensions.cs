/*
 * Loads the entity behind an Entity Framework reference only when IsLoaded is false, so calling it
 * again does not reload it.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace NORSATIX.Isor.Common.Utils.EntityFrameworkExtensions
{
    public static class EntityReferenceExtensions
    {
        public static void LoadExtended<TEntity>(this EntityReference<TEntity> entityReference)
            where TEntity : EntityObject
        {
            if (!entityReference.IsLoaded)
            {
                entityReference.Load();
            }
        }
    }
}
