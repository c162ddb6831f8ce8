using System;
using System.Collections.Concurrent;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Integration.Common;

namespace NORSATIX.Isor.Integration.AsyncProcessing
{
    /// <summary>
    /// Výpravčí controler je Singleton pro komunikaci (vkládání aj.) s singletony 
    /// pro volání Jádřince.
    /// </summary>
    public class VýpravčíVoláníJádřince
    {
        #region Private and constant atributes

        private static BednaVoláníJádřince bednaVoláníJádřince;

        /// <summary>
        /// Zámek pro přístup k bedně volání jádřince z různých vláken
        /// </summary>
        private static object zamykač;

        #endregion

        #region Public static methods

        static VýpravčíVoláníJádřince()
        {
            bednaVoláníJádřince = new BednaVoláníJádřince();
            zamykač = new object();
        }

        /// <summary>
        /// Vkládá požadavek na asynchronní zpracování do zásobníku požadavků. Zásobnik si vyhledá, nebo
        /// combe založí
        /// Má semafor bránící vícenásobnému vkládání.
        /// Vrací true pokud OK. false pokud nenajde například vhodný zásobník
        /// </summary>
        /// <param name="označeníOperaceZpracování">Spuštění, Běh, Zastavení, Ukončení - definující o jakou operaci se jedná kvůli zásobníku</param>
        /// <param name="označeníSouvislosti">Například ID položky (možno použít Guid)</param>
        /// <param name="hodnota">Předávaná data</param>
        /// <param name="výsledek">Při chybách zápisu</param>
        public static bool Zpracuj(string označeníOperaceZpracování, string označeníSouvislosti, string hodnota, ref string výsledek)
        {
            /* 
             * Zámek je potřeba na zamykače VoláníJádřince, to co nejdál zprava
             * a také na zamykač bedny - plus navazující atributy. 
             * Pokud by se to všechno zamykalo v jednom zamykači, viděl bych to na výkonu
             */
            bool ok = false;
            try
            {
                // One static lock serialises every public call that takes it, so a slow
                // PřidejDoZpracování on one operation kind delays queries for all kinds.
                lock (zamykač)
                {
                    VoláníJádřince voláníJádřince = VraťVoláníJádřince(označeníOperaceZpracování, ref výsledek);
                    // Null from the box ends with false and the text from TestObjectOK in
                    // výsledek.
                    if (!HelperCommon.TestObjectOK(voláníJádřince, "Volání jádřince", ref výsledek))
                    {
                        return ok;
                    }
                    ok = voláníJádřince.PřidejDoZpracování(označeníSouvislosti, hodnota, ref výsledek);
                }
            }
            catch (Exception exc)
            {
                // Exceptions do not escape; the caller only sees false and the prefixed message.
                výsledek = "ZPRACUJ " + HelperCommon.GetExceptionMessageTreeValues(exc);
            }
            return ok;
        }

        private static VoláníJádřince VraťVoláníJádřince(string označeníOperaceZpracování, ref string výsledek)
        {
            uint dobaUspáníVlákna = AsyncConfiguration.Instance.WorkingThreadSleep;
            // Creates the worker for this operation kind on first use, so submitting work also
            // starts new kinds; the sleep interval is read from configuration on each call.
            VoláníJádřince voláníJádřince = bednaVoláníJádřince.VytvořPřidejAVrať(označeníOperaceZpracování, dobaUspáníVlákna, ref výsledek);
            return voláníJádřince;
        }

        /// <summary>
        /// Vrací kolik zbývá zpracovat
        /// </summary>
        public static int? KolikZbývá(string označeníOperaceZpracování, string označeníSouvislosti, ref string výsledek)
        {
            // Null means no worker exists for the operation kind, as distinct from 0 items
            // remaining.
            int? odpověď = null;
            VoláníJádřince voláníJádřince;
            lock (zamykač)
            {
                // Unlike Zpracuj, this only looks up an existing worker and never creates one.
                voláníJádřince = bednaVoláníJádřince.VraťExistující(označeníOperaceZpracování, ref výsledek);
                if (!HelperCommon.TestObjectOK(voláníJádřince, "Volání Jádřince", ref výsledek))
                {
                    return odpověď;
                }
                odpověď = voláníJádřince.KolikZbývá(označeníSouvislosti);
            }
            return odpověď;
        }

        /// <summary>
        /// Do monitoru registru posílá operace běží, končí, zpráva 
        /// který si to vyzvedla
        /// v případě OK posílá položku z tabulky
        /// </summary>
        public static bool PřidejPrůběh(long označeníAsynchronněZpracovávanéPoložky, string průběh, ref string výsledek)
        {
            bool ok = false;
            lock (zamykač)
            {
                ok = bednaVoláníJádřince.PřidejPrůběh(označeníAsynchronněZpracovávanéPoložky, průběh, ref výsledek);
            }
            return ok;
        }

        public static string VraťPrůběh(string označeníOperaceZpracování, string označeníSouvislosti, ref string výsledek)
        {
            string zpráva = null;
            lock (zamykač)
            {
                zpráva = bednaVoláníJádřince.VraťPrůběh(označeníOperaceZpracování, označeníSouvislosti, out výsledek);
            }
            return zpráva;
        }

        /// <summary>
        /// Zastaví Singletony 
        /// </summary>
        public static void ZastavSingletony()
        {
            // Null is passed so the box applies the stop to every worker.
            ZastavSingleton(null);
        }

        /// <summary>
        /// Zastaví Singleton dle předaného označení nebo Singletony, když je označení null
        /// </summary>
        public static void ZastavSingleton(string označeníSouvislosti)
        {
            lock (zamykač)
            {
                bednaVoláníJádřince.ZastavVoláníJádřince(označeníSouvislosti);
            }
        }

        /// <summary>
        /// Zruší Singletony 
        /// </summary>
        public static void ZrušSingletony()
        {
            // Null is passed so the box applies the cancellation to every worker.
            ZrušSingleton(null);
        }

        /// <summary>
        /// Zruší Singleton dle předaného označení nebo Singletony, když je označenío null
        /// </summary>
        public static void ZrušSingleton(string označeníSouvislosti)
        {
            lock (zamykač)
            {
                bednaVoláníJádřince.ZrušVoláníJádřince(označeníSouvislosti);
            }
        }

        /// <summary>
        /// Starting is not taken under zamykač, unlike the other calls that reach the box.
        /// </summary>
        public static bool NastartujSingleton(string označeníOperaceZpracování, out string výsledek)
        {
            bool ok = false;
            výsledek = string.Empty;
            uint dobaUspáníVlákna = AsyncConfiguration.Instance.WorkingThreadSleep;
            ok = bednaVoláníJádřince.NastartujVoláníJádřince(označeníOperaceZpracování, dobaUspáníVlákna, out výsledek);
            return ok;
        }

        public static bool NastartujSingletony(out string výsledek)
        {
            bool ok = false;
            výsledek = string.Empty;
            uint dobaUspáníVlákna = AsyncConfiguration.Instance.WorkingThreadSleep;
            ok = bednaVoláníJádřince.NastartujVoláníJádřinců(dobaUspáníVlákna, out výsledek);
            return ok;
        }



        #endregion
    }
}
