// Stand-in (see SQLiteProviderServices.cs): the store types of SQLite that the model uses.
using System;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Xml;

namespace SQLiteEF6Provider
{
    internal sealed class SQLiteProviderManifest : DbXmlEnabledProviderManifest
    {
        internal const string Token = "SQLite";

        internal SQLiteProviderManifest()
            : base(XmlReader.Create(typeof(SQLiteProviderManifest).Assembly.GetManifestResourceStream("SQLiteEF6Provider.ProviderManifest.xml")))
        {
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // This throws for every information type; the SQL Server manifest returns its schema
            // readers instead.
            throw new NotSupportedException(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edmType = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            return edmType.PrimitiveTypeKind == PrimitiveTypeKind.String
                ? TypeUsage.CreateStringTypeUsage(edmType, true, false)
                : TypeUsage.CreateDefaultTypeUsage(edmType);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            string name;
            switch (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: name = "bit"; break;
                case PrimitiveTypeKind.DateTime: name = "datetime"; break;
                case PrimitiveTypeKind.String: name = "text"; break;
                // Decimal, Guid and every other kind map to integer here, unlike SQL Server.
                default: name = "integer"; break;
            }
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.Name == name));
        }
    }
}
