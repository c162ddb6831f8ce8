/*
 * Loads an Entity Framework entity collection from the store only when IsLoaded is false, so
 * repeated calls never issue a second Load.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace NORSATIX.Isor.Common.Utils.EntityFrameworkExtensions
{
    public static class EntityCollectionExtensions
    {
        public static void LoadExtended<TEntity>(this EntityCollection<TEntity> entityCollection)
           where TEntity : EntityObject
        {
            if (!entityCollection.IsLoaded)
            {
                entityCollection.Load();
            }
        }


    }
}
