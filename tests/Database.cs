/*
 * Test helpers over the SQLite database named by the Entity Framework connection string. Create
 * rebuilds the database from IapSchema.sql, Queue and Load go through IapEntities as the engine
 * does, and Wait polls until a condition holds.
 */
using System;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using NORSATIX.Isor.Common.Utils.EntityFrameworkExtensions;
using NORSATIX.Isor.Integration.AsyncProcessingDAL;
using Xunit;

namespace Tests
{
    /// <summary>The database of App.config's connection string, made afresh from the shipped script.</summary>
    internal static class Database
    {
        internal static readonly string Entities = ConfigurationManager.ConnectionStrings["ISOR_IAP_Entities"].ConnectionString;

        internal static void Create()
        {
            string store = new EntityConnectionStringBuilder(Entities).ProviderConnectionString;
            // The file is deleted first so the script runs on an empty database; opening the
            // connection then creates a new file.
            File.Delete(new SQLiteConnectionStringBuilder(store).DataSource);
            using (var connection = new SQLiteConnection(store))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                // The whole script runs as a single command text.
                command.CommandText = File.ReadAllText("IapSchema.sql");
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Queues an operation in state Zařazen, as the engine does, and returns its id.</summary>
        internal static long Queue(string operationCode, string contextKey, string data)
        {
            using (var ctx = IapEntities.GetContext())
            {
                // State 1 is the queued state, and any error from its lookup is discarded.
                var operation = new Operation { OperationCode = operationCode, ContextKey = contextKey, DataProcessing = data, StateType = ctx.VraťStavOperace(1, out _) };
                ctx.AddToTable_Operations(operation);
                ctx.SaveChanges();
                // SaveChanges fills in the store-generated id of the new row.
                return operation.IdOperation;
            }
        }

        internal static Operation Load(long idOperation)
        {
            using (var ctx = IapEntities.GetContext())
            {
                // The state comes with the row in one query, as the engine may change it in between.
                var operation = ctx.Table_Operations.Include("StateType").First(it => it.IdOperation == idOperation);
                // The state and the course lines are loaded while the context is still open,
                // because the entity is used after the context is disposed.
                operation.StateTypeReference.LoadExtended();
                operation.OperationCourses.LoadExtended();
                return operation;
            }
        }

        internal static void Wait(Func<bool> condition)
        {
            // This polls up to 200 times at 100 ms, about 20 seconds, then asserts once more so
            // that a timeout fails the test.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }
    }
}
