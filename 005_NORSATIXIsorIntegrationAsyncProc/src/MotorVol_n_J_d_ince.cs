namespace NORSATIX.Isor.Integration.AsyncProcessing
{
    using System;
    using System.Configuration;
    using System.Linq;
    using System.Threading;
    using NORSATIX.Isor.Common.Utils;
    using NORSATIX.Isor.Integration.AsyncProcessingDAL;
    using NORSATIX.Isor.Integration.AsyncProcessingWcfClientDispatcher;

    /// <summary>
    /// Dispečer vykonávání operací.
    /// </summary>
    internal class MotorVoláníJádřince
    {
        private string zprávaZMotoru;
        private AutoResetEvent synchronizačníObjektRoztočeníMotoru;
        private AutoResetEvent synchronizačníObjektKonceVlákna;
        private Thread pracovníVlákno;
        private string označeníOperaceZpracováníPriv;
        private uint dobaUspáníVláknaPriv;
        private volatile bool konec = false;
        private Logger log;

        internal string Zpráva
        {
            get { return this.zprávaZMotoru; }
        }

        /// <summary>
        /// Označení operace zpracování.
        /// </summary>
        public string OznačeníOperaceZpracování
        {
            get { return this.označeníOperaceZpracováníPriv; }
        }

        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="MotorVoláníJádřince"/>.
        /// </summary>
        /// <param name="označeníOperaceZpracování">Označení operace zpracování</param>
        /// <param name="dobaUspáníVlákna">Doba uspání vlákna v milisekundách</param>
        internal MotorVoláníJádřince(string označeníOperaceZpracování, uint dobaUspáníVlákna)
        {
            // One log file per engine instance, named by the creation time down to the minute, so
            // two engines created in the same minute share a name.
            this.log = new Logger(string.Format( ConfigurationManager.AppSettings["AsyncProcessingLogPath"] + "CoreCallEngine_{0:yyyyMMdd_HHmm}.log", DateTime.Now), true);
            this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}:" + "Inicialization of engine", DateTime.Now), true);

            string ex = string.Empty;
            // The constructor throws if the operation code fails TestObjectOK, so every engine has
            // a code to filter the queue by.
            if (!HelperCommon.TestObjectOK(označeníOperaceZpracování, "Označení operace zpracování", ref ex))
            {
                throw new Exception(ex);
            }

            this.označeníOperaceZpracováníPriv = označeníOperaceZpracování;
            this.dobaUspáníVláknaPriv = dobaUspáníVlákna;
            this.synchronizačníObjektRoztočeníMotoru = new AutoResetEvent(false);
            this.synchronizačníObjektKonceVlákna = new AutoResetEvent(false);
        }

        private object zamykačTestuVlákna = new object();
        private object zamykačPřerušení = new object();
        private long? identifikátorPracovníhoVlákna = null;

        /// <summary>
        /// Přidej do řady požadavků.
        /// </summary>
        /// <param name="označeníSouvislosti">Označení souvislosti, v rámci této souvislosti se požadavek zpracovává.</param>
        /// <param name="hodnota">Hodnota pro požadavek.</param>
        /// <param name="výsledek">Výsledek operace.</param>
        /// <returns><c>true</c> pokud je vše OK, jinak <c>false</c></returns>
        internal bool Přidej(string označeníSouvislosti, string hodnota, ref string výsledek)
        {
            this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}:" + "Přidej, {1}", DateTime.Now, "Start"), true);

            var rslt = false;
            try
            {
                using (IapEntities ctx = IapEntities.GetContext())
                {
                    // Without a New state record nothing is added and false is returned. výsledek
                    // then carries the reason from VraťStavOperace.
                    StateType stavOperace = ctx.VraťStavOperace((long)Stavy.Stavy_Enum.Zařazen, out výsledek);
                    if (object.ReferenceEquals(stavOperace, null))
                    {
                        return rslt;
                    }

                    Operation operation = new Operation()
                    {
                        OperationCode = this.označeníOperaceZpracováníPriv,
                        ContextKey = označeníSouvislosti,
                        DataProcessing = hodnota,
                        StateType = stavOperace,
                    };

                    ctx.AddToTable_Operations(operation);
                    try
                    {
                        ctx.SaveChanges();
                        výsledek = string.Format("Požadavek (OP:'{0}',CTX:'{1}',VAL:'{2}') byl přidán do fronty XY.", this.označeníOperaceZpracováníPriv, označeníSouvislosti, hodnota);
                        rslt = true;
                    }
                    catch (Exception exc)
                    {
                        // A save failure is reported through výsledek and false is returned.
                        // Exceptions outside the save are only logged, and výsledek keeps whatever
                        // it held before.
                        výsledek = string.Format("Výjimka {1}{0} při přidání požadavku (OP:'{2}',CTX:'{3}',VAL:'{4}') do fronty.", Environment.NewLine, exc.GetExceptionMessageTreeValues(), this.označeníOperaceZpracováníPriv, označeníSouvislosti, hodnota);
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}:Přidej EXCEPTION: {1}", DateTime.Now, ex.Message), true);
            }

            this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}:" + "Přidej, {1}", DateTime.Now, výsledek), true);
            return rslt;
        }

        /// <summary>
        /// Returns the oldest New operation for the given operation code, ordered by Created, or
        /// null if there is none or the query throws. Query errors are logged, not rethrown, so the
        /// worker treats them as an empty queue.
        /// </summary>
        private Operation DejPoložkuKeZpracování(IapEntities ctx, string označeníOperaceZpracování)
        {
            if (object.ReferenceEquals(ctx, null))
            {
                throw new ArgumentNullException("ctx");
            }

            Operation result = null;
            try
            {
                var dataIQ = from it in ctx.Table_Operations.Include("StateType")
                             where (it.OperationCode == označeníOperaceZpracování) && (it.StateType.IdStateType == (long)Stavy.Stavy_Enum.Zařazen)
                             orderby it.Created
                             select it;

                if (dataIQ.Any())
                {
                    result = dataIQ.First();
                }
            }
            catch (Exception ex)
            {
                string dtxt = ex.GetExceptionMessageTreeValues();
                this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}: DejPoložkuKeZpracování, Ex:{1}", DateTime.Now, dtxt), true);
            }

            return result;
        }

        /// <summary>
        /// Kolik operací tohoto motoru ve stavu Zařazen zbývá zpracovat v dané souvislosti (prázdná
        /// souvislost = všechny souvislosti).
        /// </summary>
        internal int KolikZbývá(string označeníSouvislosti)
        {
            using (IapEntities ctx = IapEntities.GetContext())
            {
                return ctx.Table_Operations.Count(it => it.OperationCode == this.označeníOperaceZpracováníPriv
                    && it.StateType.IdStateType == (long)Stavy.Stavy_Enum.Zařazen
                    && (string.IsNullOrEmpty(označeníSouvislosti) || it.ContextKey == označeníSouvislosti));
            }
        }

        /// <summary>
        /// Rotuj motor s volacím jádřincem.
        /// </summary>
        internal void Roztoč()
        {
            // Starts the thread only if none is recorded. Recording the id under the lock before
            // Start keeps two concurrent callers from starting two workers; zamykačPřerušení, under
            // which an ending worker clears both fields, keeps that clearing off a new worker's.
            lock (this.zamykačTestuVlákna)
            lock (this.zamykačPřerušení)
            {
                if (!this.identifikátorPracovníhoVlákna.HasValue)
                {
                    this.konec = false;
                    this.pracovníVlákno = new Thread(() =>
                    {
                        this.Rotuj();
                    });

                    this.identifikátorPracovníhoVlákna = this.pracovníVlákno.ManagedThreadId;
                    this.pracovníVlákno.Start();
                }
            }

            // This is signalled even when the thread already runs, to cut the current backoff wait
            // short and start draining.
            this.synchronizačníObjektRoztočeníMotoru.Set();
        }

        internal void Rotuj()
        {
            long? idZpracovávanéPoložky = null;
            Operation položkaKeZpracování;
            string err = string.Empty;

            uint dobaSpánku = this.dobaUspáníVláknaPriv;
            uint multiplikátorSpánku = 3;
            uint maxDobaSpánku = 1000 * 300;
            uint dobaCekáni = dobaSpánku;

            try
            {
                do
                {
                    // Waits up to dobaCekáni ms for Roztoč or Zastav to signal. The AutoResetEvent
                    // clears itself when one wait is released, so several Set calls made before
                    // this wait count only once.
                    bool signalizováno = this.synchronizačníObjektRoztočeníMotoru.WaitOne((int)dobaCekáni);
                    if (signalizováno)
                    {
                        // konec is volatile and is checked only after a signal, so Zastav must set
                        // konec before it calls Set. Otherwise the worker may go on to pick up
                        // another item.
                        if (this.konec)
                        {
                            break;
                        }

                        dobaCekáni = dobaSpánku;
                    }
                    else
                    {
                        // Each wait that times out with no signal triples the wait, capped at
                        // 300000 ms (5 min). With dobaUspáníVlákna = 1000, the waits run 3000,
                        // 9000, 27000, 81000, 243000 ms, then stay at 300000. uint multiplication
                        // can overflow for very large start values, and the cast to int at the
                        // WaitOne call can turn a value above int.MaxValue negative.
                        dobaCekáni = Math.Min(dobaCekáni * multiplikátorSpánku, maxDobaSpánku);
                    }

                    this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}: Rotuj - po čekání (příští doba:{1:mm\\:ss}) na událost povolení zpracování požadavků. Stav '{2}'", DateTime.Now, TimeSpan.FromMilliseconds(dobaCekáni), signalizováno), true);


                    // Drains the queue, one item per context, until DejPoložkuKeZpracování returns
                    // null. konec is not checked here, so a stop request waits until the queue is
                    // empty or the thread is interrupted.
                    do
                    {
                        using (IapEntities ctx = IapEntities.GetContext())
                        {
                            položkaKeZpracování = this.DejPoložkuKeZpracování(ctx, this.označeníOperaceZpracováníPriv);

                            // Máme co zpracovávat? Pokud nic nezbývá ukončit cyklus.
                            if (object.ReferenceEquals(položkaKeZpracování, null))
                            {
                                break;
                            }

                            // Zpracovavame tuto vrsu, namlsime doby ospani.
                            dobaCekáni = dobaSpánku;
                            idZpracovávanéPoložky = položkaKeZpracování.IdOperation;

                            // Nastaveme stav zpracování.
                            položkaKeZpracování.StateType = ctx.VraťStavOperace((long)Stavy.Stavy_Enum.VeZpracování, out err);
                            // A failure to save the Processing state is only logged. The remote
                            // call still goes ahead, so the item is still New in the database
                            // while it is being processed.
                            try
                            {
                                ctx.SaveChanges();
                            }
                            catch (Exception ex)
                            {
                                err = ex.GetExceptionMessageTreeValues();
                                this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}: Rotuj - položkaKeZpracování.StateType update, Ex:{1}", DateTime.Now, err), true);
                            }

                            // Požádej objekt klienta zprostředkujícího připojení do jádřince o zpracování požadavku.
                            WcfClientDispatcherResult res = WcfClientDispatcher.CallClient(položkaKeZpracování.OperationCode, položkaKeZpracování.IdOperation, položkaKeZpracování.DataProcessing);

                            // Nastav stav zpracován na základě výsledku zpracování.
                            položkaKeZpracování.StateType = ctx.VraťStavOperace(res.Result ? (long)Stavy.Stavy_Enum.Zpracován : (long)Stavy.Stavy_Enum.UkončenChybou, out err);

                            this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}: Rotuj - WcfClientDispatcher.CallClient res.Result={1}, res.Description:{2}", DateTime.Now, res.Result, res.Description), true);

                            // Předpis 2 - ukládejme pouze v případě neúspěchu (postup 2), jinak je úložiště naše DB prázdné.
                            // Ukládáme vždy, někdy vzniká zádrhel na úrovni protokolu http, služba se provede, ale volání sepadne až při
                            // vrácení výsledku.
                            if (!res.Result)
                            {
                                // A course record with the reply is stored for both outcomes. The
                                // call can fail after the service has already done its work, so
                                // the reply is kept even on success.
                                var oc = new OperationCourse() { Course = res.Description, Operation = položkaKeZpracování };

                                ctx.AddToTable_OperationCourses(oc);
                            }
                            else
                            {
                                // Ukládej vše, bez ohledu na předpis 2.
                                var oc = new OperationCourse() { Course = res.Description, Operation = položkaKeZpracování };
                                ctx.AddToTable_OperationCourses(oc);
                            }

                            // The final state and the course record are saved together. If this
                            // save fails the item keeps the Processing state and is not picked up
                            // again, because only New items are selected.
                            try
                            {
                                ctx.SaveChanges();
                            }
                            catch (Exception ex)
                            {
                                err = ex.GetExceptionMessageTreeValues();
                                this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}: Rotuj - ctx.SaveChanges add OC, Ex:{1}", DateTime.Now, err), true);
                                this.log.Write(string.Format("Res: Description:'{0}' / Result:'{1}'", res.Description, res.Result), true);
                            }
                            idZpracovávanéPoložky = null;
                        }
                    }
                    while (!object.ReferenceEquals(položkaKeZpracování, null));
                }
                while (!this.konec);
            }
            catch (ThreadInterruptedException)
            {
                // idZpracovávanéPoložky holds the item taken and not yet finally saved; an item
                // interrupted there is marked LostInterrupt.
                if (idZpracovávanéPoložky != null)
                {
                    using (IapEntities ctx1 = IapEntities.GetContext())
                    {
                        try
                        {
                            var queryInTrans = from it in ctx1.Table_Operations.Include("StateType")
                                               where (it.IdOperation == idZpracovávanéPoložky)
                                               orderby it.Created
                                               select it;

                            položkaKeZpracování = queryInTrans.First();
                            položkaKeZpracování.StateType = ctx1.VraťStavOperace((long)Stavy.Stavy_Enum.Přerušen, out err);

                            ctx1.SaveChanges();
                        }
                        catch (Exception exi)
                        {
                            string ixi = exi.GetExceptionMessageTreeValues();
                            this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}: Rotuj - Přerušen, Ex:{1}", DateTime.Now, ixi), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Write(string.Format("{0:dd.MM.yyyy HH:mm:ss}: Rotuj - EXCEPTION Ex:{1}", DateTime.Now, ex.ToString()), true);
            }

            // This runs on every exit path so that Roztoč can start a new thread and Zastav can
            // stop waiting on synchronizačníObjektKonceVlákna. Zastav interrupts only under
            // zamykačPřerušení while pracovníVlákno is set, so once it is cleared there no interrupt
            // can follow; one that came after the loop had ended is raised by Sleep(0) and dropped
            // here, where it would otherwise leave the thread and end the process.
            bool odhlášeno = false;
            while (!odhlášeno)
            {
                try
                {
                    lock (this.zamykačPřerušení)
                    {
                        this.identifikátorPracovníhoVlákna = null;
                        this.pracovníVlákno = null;
                        odhlášeno = true;
                    }

                    Thread.Sleep(0);
                }
                catch (ThreadInterruptedException)
                {
                }
            }

            this.synchronizačníObjektKonceVlákna.Set();
        }

        /// <summary>
        /// Zastav řadič.
        /// </summary>
        /// <param name="čekejXmilisekund">Doba v milisekundách, po kterou se čeká na ukončení vláknadž se ukončení vynutí (0=ihned, -1=do nekonečna).</param>
        /// <param name="ukončiNásilně">Pokud nedojde k ukončeni v době 'čekejXmilisekund', je vlákno uměle zabito.</param>
        /// <returns>Pokud operace proběhne OK je true, jinak false.</returns>
        internal bool Zastav(int čekejXmilisekund, bool ukončiNásilně)
        {
            lock (this.zamykačTestuVlákna)
            {
                if (this.identifikátorPracovníhoVlákna.HasValue)
                {
                    this.konec = true;
                    // Negative values, including -1, become 0, so Join and the later WaitOne only
                    // poll. The comments do not allow waiting forever.
                    čekejXmilisekund = čekejXmilisekund > 0 ? čekejXmilisekund : 0;  // při čekání (-1) to je blbost, signál k čekání cyklicky kontrolou a čekáním na událost pokud ji dostane.
                    this.synchronizačníObjektRoztočeníMotoru.Set();


                    // Join runs while zamykačTestuVlákna is held, so Roztoč blocks for the whole
                    // wait. The worker clears pracovníVlákno itself when it ends, so it is read once.
                    Thread vlákno = this.pracovníVlákno;
                    if (vlákno != null && !vlákno.Join(čekejXmilisekund))
                    {
                        if (ukončiNásilně)
                        {
                            // Interrupt takes effect only when the worker is blocked in a wait,
                            // sleep or join, and is sent only while the worker has not yet cleared
                            // pracovníVlákno. The method returns true here even if the thread has
                            // not ended, and the fields are cleared later by the worker itself.
                            lock (this.zamykačPřerušení)
                            {
                                if (this.pracovníVlákno != null) vlákno.Interrupt();
                            }

                            if (!this.synchronizačníObjektKonceVlákna.WaitOne(čekejXmilisekund))
                            {
                                // Náš pokus o ukončení neuspěl, nejspíše došlo k uváznutí nějakè informace, nebo je v práci
                                // vlákno, které nelze ukončit.
                            }

                            return true;
                        }
                        else
                        {
                            // V tomto případě vracíme false, tj. požadavek (ne)proběhl.
                            return false;
                        }
                    }

                    this.identifikátorPracovníhoVlákna = null;
                    this.pracovníVlákno = null;
                }
            }

            this.ZrušFrontu();

            return true;
        }

        private void ZrušFrontu()
        {
        }
    }
}
