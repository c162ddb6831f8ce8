// Stand-in: stands in for the SQL Server provider of Entity Framework 6, because no EF6 provider
// served here loads on Arm. It runs the command trees of this project's IapEntities against SQLite
// through System.Data.SQLite; values go in as parameters.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite;

namespace SQLiteEF6Provider
{
    public sealed class SQLiteProviderServices : DbProviderServices
    {
        public static readonly SQLiteProviderServices Instance = new SQLiteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return SQLiteProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SQLiteProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new SQLiteCommand();
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new SQLiteParameter(parameter.Key));
            }
            return CreateCommandDefinition(command);
        }
    }
}
