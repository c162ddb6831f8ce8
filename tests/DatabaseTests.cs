/*
 * Integration tests of the state lookup, the engine MotorVoláníJádřince and the static dispatcher
 * VýpravčíVoláníJádřince against the SQLite database. xUnit builds a new instance for each test,
 * so the constructor gives every test a freshly created database, and Dispose drops the
 * dispatcher's engines afterwards. Parallel runs are turned off for the assembly because all tests
 * share the database file and those engines. Some tests reach private members by reflection or
 * poll with Database.Wait until an engine has worked an item off.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using NORSATIX.Isor.Integration.AsyncProcessing;
using NORSATIX.Isor.Integration.AsyncProcessingDAL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DatabaseTests : IDisposable
    {
        public DatabaseTests()
        {
            Database.Create();
        }

        public void Dispose()
        {
            VýpravčíVoláníJádřince.ZrušSingletony();
        }

        [Fact]
        public void VratStavOperace_FindsTheStateOrSaysWhyNot()
        {
            using (var ctx = IapEntities.GetContext())
            {
                // State 5 exists, while an unknown id such as 6 gives null with no message, so res
                // is filled only when the query fails.
                Assert.Equal("UkončenChybou", ctx.VraťStavOperace(5, out string res).StateTypeCodeCz);
                Assert.Null(res);
                Assert.Null(ctx.VraťStavOperace(6, out res));
                Assert.Null(res);
            }

            // A database file without tables makes the query fail; the error comes back in res,
            // led by the method name in capitals, instead of being thrown.
            using (var ctx = new IapEntities(Database.Entities.Replace("iap-tests.db", "no-tables.db")))
            {
                Assert.Null(ctx.VraťStavOperace(1, out string res));
                Assert.StartsWith("VRAŤSTAVOPERACE ", res);
                Assert.Contains("no such table", res);
            }
        }

        [Fact]
        public void Motor_QueuesNewItems_AndTakesTheOldestOfItsCode()
        {
            var motor = new MotorVoláníJádřince("ODM_WLTTC", 100);
            string výsledek = null;
            Assert.True(motor.Přidej("A", "first", ref výsledek));
            Assert.Equal("Požadavek (OP:'ODM_WLTTC',CTX:'A',VAL:'first') byl přidán do fronty XY.", výsledek);
            // The pause makes the first item strictly older than the items added after it.
            Thread.Sleep(10);
            Assert.True(new MotorVoláníJádřince("TEST_ODM_CALL", 100).Přidej("A", "other code", ref výsledek));
            Assert.True(motor.Přidej("B", "second", ref výsledek));

            using (var ctx = IapEntities.GetContext())
            {
                Assert.All(ctx.Table_Operations.Include("StateType").ToList(), op => Assert.Equal("Zařazen", op.StateType.StateTypeCodeCz));
                // The private DejPoložkuKeZpracování is called by reflection with the context and
                // a code; nothing is queued for ESS_CRM_UA, so that call gives null.
                var take = typeof(MotorVoláníJádřince).GetMethod("DejPoložkuKeZpracování", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("first", ((Operation)take.Invoke(motor, new object[] { ctx, "ODM_WLTTC" })).DataProcessing);
                Assert.Null(take.Invoke(motor, new object[] { ctx, "ESS_CRM_UA" }));
            }
        }

        [Fact]
        public void Rotuj_WorksAnItemOff_AndKeepsTheTransportError()
        {
            var motor = new MotorVoláníJádřince("TEST_ODM_CALL", 100);
            string výsledek = null;
            motor.Přidej("A", "no server", ref výsledek);
            motor.Roztoč();
            // In the fresh database the first item gets id 1, and the test waits until the engine
            // has written a course line for it.
            Database.Wait(() => Database.Load(1).OperationCourses.Any());
            Assert.True(motor.Zastav(1000, false));

            Operation operation = Database.Load(1);
            Assert.Equal("UkončenChybou", operation.StateType.StateTypeCodeCz);
            // The failed call leaves its error as the only course line and puts the item in the
            // error state.
            Assert.StartsWith("HelperWcfClients.Call CommunicationException:", operation.OperationCourses.Single().Course);
        }

        [Fact]
        public void PridejPrubeh_AddsALineToAKnownItemOnly()
        {
            long id = Database.Queue("TEST_ODM_CALL", "A", "v");
            string výsledek = null;
            Assert.True(VýpravčíVoláníJádřince.PřidejPrůběh(id, "half done", ref výsledek));
            // No item with the next id exists in the fresh database, so the call fails and the
            // message names that id.
            Assert.False(VýpravčíVoláníJádřince.PřidejPrůběh(id + 1, "lost", ref výsledek));
            Assert.Equal(string.Format("Asynchronně zpracovávaná položka (Id={0}) nebyla nalezena.", id + 1), výsledek);
            Assert.Equal("half done", Database.Load(id).OperationCourses.Single().Course);
        }

        [Fact]
        public void VratPrubeh_ReturnsUnreadLinesOnce()
        {
            long a = Database.Queue("TEST_ODM_CALL", "A", "va");
            long b = Database.Queue("TEST_ODM_CALL", "B", "vb");
            long other = Database.Queue("ODM_WLTTC", "A", "other code");
            string výsledek = null;
            foreach (var line in new[] { Tuple.Create(a, "a1"), Tuple.Create(b, "b1"), Tuple.Create(other, "o1"), Tuple.Create(a, "a2") })
            {
                VýpravčíVoláníJádřince.PřidejPrůběh(line.Item1, line.Item2, ref výsledek);
            }

            // With a context key, only item a's lines come back, in the order they were added,
            // each led by the code, the data and the state.
            string[] lines = VýpravčíVoláníJádřince.VraťPrůběh("TEST_ODM_CALL", "A", ref výsledek).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("OK", výsledek);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("TEST_ODM_CALL, va, Zařazen, New, ", lines[0]);
            Assert.EndsWith(", a1", lines[0]);
            Assert.EndsWith(", a2", lines[1]);

            // With an empty context, every unread line of the code is returned with the context
            // key after the code; a's lines are gone because reading marked them.
            string rest = VýpravčíVoláníJádřince.VraťPrůběh("TEST_ODM_CALL", "", ref výsledek);
            Assert.StartsWith("TEST_ODM_CALL, B, vb, Zařazen, New, ", rest);
            Assert.EndsWith(", b1", rest);

            // No unread lines are left, so a null context gives null and a message.
            Assert.Null(VýpravčíVoláníJádřince.VraťPrůběh("TEST_ODM_CALL", null, ref výsledek));
            Assert.Equal("Nebyly nalezeny žádné záznamy o průběhu zpracování pro TEST_ODM_CALL, .", výsledek);
            // Lines that were read are no longer active, while the line of the other code stays
            // active.
            Assert.DoesNotContain(Database.Load(a).OperationCourses, c => c.IsActive);
            Assert.True(Database.Load(other).OperationCourses.Single().IsActive);
        }

        [Fact]
        public void KolikZbyva_CountsQueuedItemsUntilTheyAreWorkedOff()
        {
            string výsledek = null;
            // Until an engine for the code has been started, the count is null and a message is
            // given.
            Assert.Null(VýpravčíVoláníJádřince.KolikZbývá("ODM_WLTTC", "", ref výsledek));
            Assert.Equal("Pro označení operace zpracování ('ODM_WLTTC') neexistuje žádné volání jádřince.", výsledek);

            Assert.True(VýpravčíVoláníJádřince.NastartujSingleton("ODM_WLTTC", out výsledek));
            // The engine is started and then stopped, so the items queued next stay in the queue
            // to be counted.
            VýpravčíVoláníJádřince.ZastavSingleton("ODM_WLTTC");
            Database.Queue("ODM_WLTTC", "A", "1");
            Database.Queue("ODM_WLTTC", "B", "2");
            Database.Queue("TEST_ODM_CALL", "A", "other code");
            Assert.Equal(2, VýpravčíVoláníJádřince.KolikZbývá("ODM_WLTTC", "", ref výsledek));
            // An empty context counts every queued item of the code, A counts only its own item,
            // and the other code's item is never counted.
            Assert.Equal(1, VýpravčíVoláníJádřince.KolikZbývá("ODM_WLTTC", "A", ref výsledek));

            Thread.Sleep(500);
            Assert.True(VýpravčíVoláníJádřince.NastartujSingleton("ODM_WLTTC", out výsledek));
            // Once started again, the engine works the items off; a null context counts all items,
            // like the empty one.
            Database.Wait(() => VýpravčíVoláníJádřince.KolikZbývá("ODM_WLTTC", null, ref výsledek) == 0);
        }

        [Fact]
        public void Singletons_StartAnEngineForEachValidCode_AndAreDropped()
        {
            Assert.True(VýpravčíVoláníJádřince.NastartujSingletony(out string výsledek));
            Assert.Equal("", výsledek);
            Assert.Equal(0, VýpravčíVoláníJádřince.KolikZbývá("TEST_ODM_CALL", null, ref výsledek));
            Assert.Equal(0, VýpravčíVoláníJádřince.KolikZbývá("ODM_WLTTC", null, ref výsledek));
            VýpravčíVoláníJádřince.ZrušSingletony();
            // After the engines are dropped, the count is null again, as it is before any start.
            Assert.Null(VýpravčíVoláníJádřince.KolikZbývá("TEST_ODM_CALL", null, ref výsledek));
        }
    }
}
