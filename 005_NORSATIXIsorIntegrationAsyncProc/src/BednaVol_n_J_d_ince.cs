/*
 * Keeps one VoláníJádřince object per operation code in a dictionary guarded by a lock. Callers
 * use it to create, fetch, start, stop or remove these objects, either one by code or all at once.
 * Starting goes through NastartujVoláníJádřince, which creates the object on first use and then
 * calls NastartujMotor. NastartujVoláníJádřinců does the same for each code in
 * AsyncOperationCodeManager.ValidOperationCodes. Stopping and removal share one private routine
 * that calls UkončiZpracování before an entry is dropped. Progress texts also go through the
 * database: PřidejPrůběh stores one course record for an operation, and VraťPrůběh returns the
 * active records as text and marks them inactive in the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Integration.AsyncProcessingDAL;
using System.Transactions;
using NORSATIX.Isor.Integration.Common;

namespace NORSATIX.Isor.Integration.AsyncProcessing
{
    /// <summary>
    /// Bedna volání jádřince.
    /// </summary>
    public class BednaVoláníJádřince
    {
        //> každý zpracovatel dat má svůj singleton

        //> bedna singletonů
        private Dictionary<string, VoláníJádřince> seznamVoláníJádřince;

        //> objekt zámku čtení/zápisu singletonu 
        private static object zamykačBednyVoláníJádřince;

        #region konstruktor

        //> konstruktor
        internal BednaVoláníJádřince()
        {
            //> vyrobíme zámek pro bednu singletonu
            zamykačBednyVoláníJádřince = new object();

            //> vyrobíme přehled singletonů
            seznamVoláníJádřince = new Dictionary<string, VoláníJádřince>();
        }

        #endregion

        /// <summary>
        /// Zastaví všechny singletony.
        /// </summary>
        internal void ZastavVoláníJádřince()
        {
            // Passing null selects every entry. The false flag only stops the threads, so the
            // objects stay in the dictionary, where NastartujVoláníJádřince later finds them and
            // calls NastartujMotor again.
            this.ZastavANeboZrušVoláníJádřince(null, false);
        }

        /// <summary>
        /// Zastaví singleton dle daného označení operace.
        /// </summary>
        /// <param name="označeníOperaceZpracování"></param>
        internal void ZastavVoláníJádřince(string označeníOperaceZpracování)
        {
            this.ZastavANeboZrušVoláníJádřince(označeníOperaceZpracování, false);
        }

        /// <summary>
        /// Zruší všechny singletony.
        /// </summary>
        internal void ZrušVoláníJádřince()
        {
            // The true flag also removes each stopped entry, so a later start or VytvořPřidejAVrať
            // builds a new object through DejVoláníJádřince.
            this.ZastavANeboZrušVoláníJádřince(null, true);
        }

        /// <summary>
        /// Zruší singleton dle daného označení operace.
        /// </summary>
        /// <param name="označeníOperaceZpracování"></param>
        internal void ZrušVoláníJádřince(string označeníOperaceZpracování)
        {
            this.ZastavANeboZrušVoláníJádřince(označeníOperaceZpracování, true);
        }

        /// <summary>
        /// Zastaví, nebo zruší všechny singletony. 
        /// </summary>
        private void ZastavANeboZrušVoláníJádřince(string označeníOperaceZpracování, bool zrušit)
        {
            VoláníJádřince voláníJádřince;

            // The lock object is static and assigned in the constructor, so every instance waits
            // on whatever object the latest constructor call stored there.
            lock (zamykačBednyVoláníJádřince) // zamčení přístupu k bedně singletonů
            {
                // A null code matches every key, because dictionary keys are never null. Otherwise
                // keys are compared with HelperCommon.PorovnejStringy, and a result of 0 counts as
                // a match. ToList copies the matches first, because removing from the dictionary
                // while enumerating it directly would throw InvalidOperationException.
                foreach (KeyValuePair<string, VoláníJádřince> item in seznamVoláníJádřince.Where(xx => object.ReferenceEquals(označeníOperaceZpracování, null) ? !object.ReferenceEquals(xx.Key, null) : HelperCommon.PorovnejStringy(xx.Key, označeníOperaceZpracování) == 0).ToList())
                {
                    //> singleton dle označení operace zpracování
                    voláníJádřince = item.Value;

                    //> zastavíme vlákno singletonu
                    voláníJádřince.UkončiZpracování(0, true);

                    //> pokud zrušit  
                    if (zrušit == true)
                    {
                        //> odstraníme singleton z bedny
                        seznamVoláníJádřince.Remove(item.Key);

                        voláníJádřince = null;
                    }
                }
            }
        }

        /// <summary>
        /// Vrací singleton dle daného označení operace.
        /// </summary>
        internal VoláníJádřince VytvořPřidejAVrať(string označeníOperaceZpracování, uint dobaUspáníVlákna, ref string výsledek)
        {
            VoláníJádřince objekt = null;

            // An invalid code returns null, with the reason left in výsledek by TestObjectOK, so
            // callers must check both values.
            if (HelperCommon.TestObjectOK<string>(označeníOperaceZpracování, "označení operace zpracování", ref výsledek) == false) return objekt;

            // The lookup and the insert happen under one lock, so two threads asking for the same
            // code receive the same instance.
            lock (zamykačBednyVoláníJádřince) // zamčení přístupu k bedně singletonů
            {
                //> hledáme singleton pro daný typ zpracovatele dat
                if (seznamVoláníJádřince.ContainsKey(označeníOperaceZpracování) == false)
                {
                    //> pokud neexistuje, vyrobíme
                    objekt = VoláníJádřince.DejVoláníJádřince(označeníOperaceZpracování, dobaUspáníVlákna);
                    // Unlike NastartujVoláníJádřince, a failed creation throws here instead of
                    // reporting through výsledek. The new object is added to the dictionary but
                    // not started.
                    if (object.ReferenceEquals(objekt, null)) throw new Exception(string.Format("Nepodařilo se vytvořit singleton typu '{0}' pro označení operace zpracování '{1}'", typeof(VoláníJádřince).FullName, označeníOperaceZpracování));

                    //> a přidáme do bedny
                    seznamVoláníJádřince.Add(označeníOperaceZpracování, objekt);
                }
                else
                {
                    //> pokud existuje, tak totožněvrátíme
                    objekt = seznamVoláníJádřince[označeníOperaceZpracování];
                }
            }

            //> vrátíme tutéž instanci   
            return objekt;
        }


        /// <summary>
        /// Uloží průběh zpracování.
        /// </summary>
        internal bool PřidejPrůběh(Int64 označeníAsynchronněZpracovávanéPoložky, string průběh, ref string výsledek)
        {
            bool ok = false;
            // A failed validation returns false before any database context is opened.
            if (HelperCommon.TestObjectOK<Int64>(označeníAsynchronněZpracovávanéPoložky, "Označení asynchronně zpracovávané položky", ref výsledek) == false) return ok;
            Operation operation = null;
            using (IapEntities context = IapEntities.GetContext())
            {
                try
                {
                    // Any and First run as two separate queries on the same condition. A missing
                    // operation is reported as false with a message, not as an exception.
                    if (context.Table_Operations.Where(it => it.IdOperation == označeníAsynchronněZpracovávanéPoložky).Any() == true)
                    {
                        //> pokud máme asynchronně zpracovávanou položku v DB...
                        operation = context.Table_Operations.Where(it => it.IdOperation == označeníAsynchronněZpracovávanéPoložky).First();

                        //### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### 
                        OperationCourse operationCourse =
                        new OperationCourse() { Course = průběh, Operation = operation };
                        // The course is linked through the Operation navigation property, so
                        // SaveChanges writes it with that operation's key.
                        context.AddToTable_OperationCourses(operationCourse);
                        //### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### ENTITY: OPERATION_COURSE ### 

                        //> provedeme zápis
                        context.SaveChanges();

                        ok = true;
                    }
                    else
                    {
                        //> pokud asynchronně zpracovávaná položka v DB neexistuje...
                        výsledek = string.Format("Asynchronně zpracovávaná položka (Id={0}) nebyla nalezena.", označeníAsynchronněZpracovávanéPoložky);
                        return ok;
                    }
                }
                catch (Exception e)
                {
                    // Database errors are not rethrown. The prefix in výsledek marks that the
                    // failure came from this method, and false is returned.
                    výsledek = "PŘIDEJPRŮBĚH 2 " + HelperCommon.GetExceptionMessageTreeValues(e);
                    return ok;
                }
            }

            //> vrátíme výsledek 
            return ok;
        }


        /// <summary>
        /// Returns the active progress records of one operation code as newline-joined text and
        /// then deactivates them, so a record is returned by only one successful call. An empty or
        /// null označeníSouvislosti applies no filter for a specific context key and adds each
        /// operation's key to its line. A given value restricts the match to that key.
        /// </summary>
        public string VraťPrůběh(string označeníOperaceZpracování, string označeníSouvislosti, out string výsledek)
        {
            string retValue = null;

            #region načtení průběhu z DB + zneaktivnění přečtených záznamů

            // Default options leave the isolation level and timeout at the TransactionScope
            // defaults, which means Serializable isolation.
            TransactionOptions options = new TransactionOptions();
            bool ok = true;

            // Reading and deactivation run in one transaction, completed only while ok stays true.
            // If saving the deactivation fails, the scope is disposed uncompleted and the changes
            // roll back.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, options))
            {
                using (IapEntities context = IapEntities.GetContext())
                {
                    try
                    {
                        // Joins each course to its operation by IdOperation and keeps only courses
                        // whose IsActive is true. StateType is included so its Czech and English
                        // codes can appear in the output.
                        var q = context.Table_OperationCourses
                            .Join(context.Table_Operations.Include("StateType")
                                .Where(op => op.OperationCode == označeníOperaceZpracování
                                    && (String.IsNullOrEmpty(označeníSouvislosti) ? (op.ContextKey == op.ContextKey) : (op.ContextKey == označeníSouvislosti))),
                                oc => oc.Operation.IdOperation,
                                op1 => op1.IdOperation,
                                (oca, opa) => new { oco = oca, opo = opa, st = opa.StateType })
                        .Where(it => it.oco.IsActive == true);

                        if (q.Any() == true)
                        {
                            // v DB jsou záznamy o průběhu zpracování daného prvku

                            string zalomení = Environment.NewLine;
                            // Sorted by operation modification time, then operation id, then
                            // course time. Courses of one operation therefore stay together, in
                            // time order.
                            var seznam = q
                                .OrderBy(it => it.opo.Lastmodified)
                                .ThenBy(it => it.opo.IdOperation)
                                .ThenBy(it => it.oco.Lastmodified)
                                .ToList();

                            // Each line holds the code, optionally the context key,
                            // DataProcessing, the Czech state, the English state, the course time
                            // as dd.MM.yyyy HH:mm:ss, and the course text, separated by commas.
                            // The context key part carries its own trailing comma and space, so
                            // leaving it out leaves no empty field.
                            retValue = string.Join(zalomení,
                                    seznam.Select(it => string.Format("{0}, {1}{2}, {3}, {4}, {5:dd.MM.yyyy HH:mm:ss}, {6}",
                                        it.opo.OperationCode
                                        , string.IsNullOrEmpty(označeníSouvislosti) ? string.Format("{0}, ", it.opo.ContextKey) : ""
                                        , it.opo.DataProcessing, it.st.StateTypeCodeCz, it.st.StateTypeCodeEn
                                        , it.oco.Lastmodified, it.oco.Course
                                    )).ToArray()
                            );

                            try
                            {
                                // The query runs again here. The returned entities are tracked by
                                // the same context, so setting IsActive marks them for update in
                                // SaveChanges.
                                foreach (var item in q.Select(it => it.oco))
                                {
                                    item.IsActive = false;    
                                }
                                context.SaveChanges();
                                výsledek = "OK";
                            }
                            catch(Exception ee)
                            {
                                // A failed save keeps the text already built but clears ok. The
                                // transaction is then not completed, and the records stay active.
                                výsledek = HelperCommon.GetExceptionMessageTreeValues(ee);
                                ok = false;
                            }
                        }
                        else
                        {
                            // v DB neexistuje záznam o průběhu zpracování daného prvku
                            výsledek = string.Format("Nebyly nalezeny žádné záznamy o průběhu zpracování pro {0}, {1}."
                                , označeníOperaceZpracování
                                , označeníSouvislosti
                            );
                            // Returns null with a message. The scope is left uncompleted, which
                            // has no effect because nothing was written.
                            return retValue;
                        }
                    }
                    catch(Exception eee)
                    {
                        // Errors from the query itself leave ok true, so the scope still
                        // completes, and retValue stays null.
                        výsledek = HelperCommon.GetExceptionMessageTreeValues(eee);
                    }
                }

                if (ok)
                {
                    // potvrzení
                    scope.Complete();
                }
            }

            #endregion

            return retValue;
        }

        /// <summary>
        /// Vrací existující singleton dle daného označení operace.
        /// </summary>
        internal VoláníJádřince VraťExistující(string označeníOperaceZpracování, ref string výsledek)
        {
            VoláníJádřince objekt = null;

            // Same validation as in VytvořPřidejAVrať, but this method never creates anything. An
            // unknown code yields null and a message naming the code.
            if (HelperCommon.TestObjectOK<string>(označeníOperaceZpracování, "Označení operace zpracování", ref výsledek) == false) return objekt;

            lock (zamykačBednyVoláníJádřince) // zamčení přístupu k bedně singletonů
            {
                //> hledáme singleton pro daný typ zpracovatele dat
                if (seznamVoláníJádřince.ContainsKey(označeníOperaceZpracování) == false)
                {
                    //> pokud neexistuje, vrátíme řeč
                    výsledek = string.Format("Pro označení operace zpracování ('{0}') neexistuje žádné volání jádřince.", označeníOperaceZpracování);
                }
                else
                {
                    //> pokud existuje, tak totožněvrátíme
                    objekt = seznamVoláníJádřince[označeníOperaceZpracování];
                }
            }

            //> vrátíme tutéž instanci   
            return objekt;
        }

        /// <summary>
        /// Naštartuje singleton pro daný typ zpracovatele dat.
        /// </summary>
        public bool NastartujVoláníJádřince(string označeníOperaceZpracování, uint dobaUspáníVlákna, out string výsledek)
        {
            VoláníJádřince objekt;
            bool retValueOK = true;
            výsledek = String.Empty;

            // No validation precedes the lookup, so a null code makes Dictionary.ContainsKey throw
            // ArgumentNullException.
            lock (zamykačBednyVoláníJádřince) // zamčení přístupu k bedně singletonů
            {
                //> hledáme singleton pro daný typ zpracovatele dat
                if (seznamVoláníJádřince.ContainsKey(označeníOperaceZpracování) == false)
                {
                    //> pokud neexistuje, vyrobíme
                    objekt = VoláníJádřince.DejVoláníJádřince(označeníOperaceZpracování, dobaUspáníVlákna);
                    if (object.ReferenceEquals(objekt, null))
                    {
                        výsledek = string.Format("Nepodařilo se vytvořit singleton typu '{0}' pro označení operace zpracování '{1}'", typeof(VoláníJádřince).FullName, označeníOperaceZpracování);
                        // Returning inside the lock releases it, and nothing has been added for
                        // the code.
                        return false;
                    }

                    //> a přidáme do bedny
                    seznamVoláníJádřince.Add(označeníOperaceZpracování, objekt);

                    //> a startTHREADs
                    objekt.NastartujMotor();
                }
                else
                {
                    // An existing entry, for example one that ZastavVoláníJádřince only stopped,
                    // has NastartujMotor called on it again.
                    seznamVoláníJádřince[označeníOperaceZpracování].NastartujMotor();
                }
            }

            //> vrátíme výsledek 
            return retValueOK;
        }

        /// <summary>
        /// Nastartuje singleton pro danou skupinu typu zpracovatele dat.
        /// </summary>
        public bool NastartujVoláníJádřinců(uint dobaUspáníVlákna, out string výsledek)
        {
            bool retValueOK = true;
            výsledek = String.Empty;

            StringBuilder sb = new StringBuilder();
            // Each code is started on its own, and a failure for one code does not end the loop.
            // Every call overwrites výsledek, so when all calls succeed it ends as the empty
            // string from the last one.
            foreach (string valid in AsyncOperationCodeManager.ValidOperationCodes)
            {
                if (this.NastartujVoláníJádřince(valid, dobaUspáníVlákna, out výsledek) == false)
                {
                    // Each error message is prefixed with a line break. Failures for codes A and B
                    // give: line break, message A, line break, message B.
                    sb.AppendFormat("{0}Pokus o nastartování zpracování požadavků pro '{1}' skončil chybou:{2}", Environment.NewLine, valid, výsledek);
                }
            }
            if (sb.Length > 0)
            {
                // Removing the leading line break leaves breaks only between messages, so two
                // failures become two lines with nothing before the first.
                výsledek = sb.Remove(0, Environment.NewLine.Length).ToString();
                retValueOK = false;
            }

            return retValueOK;
        }
    }
}
