namespace NORSATIX.Isor.Integration.AsyncProcessing
{
    using System;
    using NORSATIX.Isor.Common.Utils;

    /// <summary>
    /// Třída volání jádřince
    /// Optimální by byl singletonem 
    /// </summary>
    public class VoláníJádřince : IDisposable
    {
        #region Private atributes

        private static object locker;
        private string zpráva;

        private MotorVoláníJádřince motor;

        #endregion

        #region Static constructors and methods

        static VoláníJádřince()
        {
            locker = new object();
        }

        /// <summary>
        /// Factory Metoda pro vytvoření Singletonu
        /// </summary>
        /// <param name="označeníOperaceZpracování">Označení operace zpracování</param>
        /// <param name="dobaUspáníVlákna">Kolik ms budeme spát mezi pokusy o zpracování dalších požadavků</param>
        /// <returns>Nové volání jádřince, nebo null při chybném označení operace</returns>
        internal static VoláníJádřince DejVoláníJádřince(string označeníOperaceZpracování, uint dobaUspáníVlákna)
        {
            string zpráva = String.Empty;
            // A failed check returns null rather than throwing; the check message is discarded.
            if (!HelperCommon.TestObjectOK(označeníOperaceZpracování, "Označení položky zpracování", ref zpráva))
            {
                return null;
            }
            VoláníJádřince instance = new VoláníJádřince(označeníOperaceZpracování, dobaUspáníVlákna);
            // A constructor never returns null, so this throw is reached only if the constructor
            // throws first, which propagates instead.
            if (object.ReferenceEquals(instance, null))
            {
                throw new Exception(string.Format("Nepodařilo se vytvořit voláníJádřince typu '{0}'", typeof(VoláníJádřince).FullName));
            }
            return instance;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Zpráva z posledního volání metod na objektu VoláníJádřince
        /// </summary>
        public string Zpráva
        {
            get { return zpráva; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Vytvoří motor pro zadanou operaci zpracování.
        /// </summary>
        private VoláníJádřince(string označeníOperaceZpracování, uint dobaUspáníVlákna)
        {
            motor = new MotorVoláníJádřince(označeníOperaceZpracování, dobaUspáníVlákna);
        }
        #endregion

        #region Public metody

        public bool PřidejDoZpracování(string označeníSouvislosti, string hodnota, ref string výsledek)
        {
            bool ok = false;
            // The engine is spun even when adding failed, so already queued work still gets
            // processed.
            ok = motor.Přidej(označeníSouvislosti, hodnota, ref výsledek);
            motor.Roztoč();
            return ok;
        }

        /// <summary>
        /// Pokud to nemělá udělat konstruktor, pak musí umožnit aplikace 
        /// otočit vnitřní mašinérii - pokud je to potřeba
        /// tato metoda ten startér otáčí.
        /// Tahounek na parním kotli :-) !!!
        /// </summary>
        public void NastartujMotor()
        {
            motor.Roztoč();
        }

        public int KolikZbývá(string označeníSouvislosti)
        {
            return motor.KolikZbývá(označeníSouvislosti);
        }

        public void UkončiZpracování()
        {
            // Zero wait and no forced end; the bool result and the engine message are not kept by
            // these overloads.
            motor.Zastav(0, false);
        }

        public void UkončiZpracování(Int32 čekejXmilisekund)
        {
            motor.Zastav(čekejXmilisekund, false);
        }

        public void UkončiZpracování(Boolean ukončiNásilně)
        {
            motor.Zastav(0, ukončiNásilně);
        }

        /// <summary>
        /// Metoda, která indikuje spuštění ukončovací sekvence. Pokud může
        /// vracíme true. Je to taková koncese, kdy nemůžeme být stoprocentně přesní.
        /// </summary>
        public Boolean UkončiZpracování(Int32 čekejXmilisekund, Boolean ukončiNásilně)
        {
            Boolean ukončuji = true;
            // Without an engine the call reports true as if ending had started.
            if (!object.ReferenceEquals(motor, null))
            {
                ukončuji = motor.Zastav(čekejXmilisekund, ukončiNásilně);
                // Only this overload copies the engine message into Zpráva.
                zpráva = motor.Zpráva;
            }
            return ukončuji;

        }
        #endregion

        #region IDisposable Zpracování

        public void Dispose()
        {
            // Waits 500 ms and then ends forcibly, so disposing may cut off an item being
            // processed.
            this.UkončiZpracování(500, true);
        }
        #endregion
    }
}
