/*
 * Defines the numeric processing states and a queue that stores requests as Operation rows through
 * the IapEntities data context. Přidej looks up the state row for Zařazen, builds an Operation
 * from the operation code, context key and data, saves it, and writes the outcome text into the
 * ref string. Each instance method takes a lock on that instance's own lock object, so calls on
 * one instance never overlap, but two instances do not exclude each other. The class carries
 * Obsolete with the error flag set, so any reference to it outside its own body fails to compile.
 */
using System;
using System.Linq;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.Integration.AsyncProcessing
{
    class Stavy
    {
        /// <summary>
        /// These values are cast to long and compared with state row IDs in the database, so they
        /// must match those rows; Zařazen (1) is the state given to newly queued items.
        /// </summary>
        public enum Stavy_Enum : int { Zařazen = 1, VeZpracování = 2
            , Zpracován = 3, Přerušen = 4, UkončenChybou = 5 };
    }
    [Obsolete("nepoužívat", true)]
    class FrontaZpracování
    {
        #region Private atributes

        /// <summary>
        /// Created once in the constructor and used only as the monitor for lock, never reassigned.
        /// </summary>
        private object zamykačFronty;
        #endregion


        #region Konstruktory

        internal FrontaZpracování()
        {
            zamykačFronty = new object();
        }

        internal static FrontaZpracování DejNovouFrontu()
        {
            return new FrontaZpracování();
        }

        #endregion

        #region Metody práce s frontou

        internal bool Přidej(string označeníOperaceZpracování, string označeníSouvislosti, string hodnota, ref string výsledek)
        {
            bool přidáno = false;
            lock (zamykačFronty)
            {
                using (Integration.AsyncProcessingDAL.IapEntities context = Integration.AsyncProcessingDAL.IapEntities.GetContext())
                {
                    // The lookup also fills výsledek, and that text is what the caller gets when
                    // no matching state row exists.
                    Integration.AsyncProcessingDAL.StateType stateType = context.VraťStavOperace((long)Stavy.Stavy_Enum.Zařazen, out výsledek);  //zařazen
                    if (object.ReferenceEquals(stateType, null))
                    {
                        return přidáno;
                    }
                    // The state is attached as the looked-up entity rather than by ID, so it comes
                    // from the same context that saves the row.
                    Integration.AsyncProcessingDAL.Operation p = new Integration.AsyncProcessingDAL.Operation()
                    {
                        OperationCode = označeníOperaceZpracování
                            , ContextKey = označeníSouvislosti
                            , DataProcessing = hodnota
                            , StateType = stateType
                    };
                    context.AddToTable_Operations(p);
                    try
                    {
                        // When saving throws, the catch replaces výsledek with the exception
                        // message tree and přidáno stays false.
                        context.SaveChanges();
                        // For example, a call with OP 'Start', CTX '42' and VAL 'x' yields
                        // "Požadavek (OP:'Start',CTX:'42',VAL:'x') byl přidán do fronty.".
                        výsledek = string.Format("Požadavek (OP:'{0}',CTX:'{1}',VAL:'{2}') byl přidán do fronty.", označeníOperaceZpracování, označeníSouvislosti, hodnota);
                        přidáno = true;
                    }
                    catch (Exception exc)
                    {
                        výsledek = string.Format("Výjimka {1}{0} při přidání požadavku (OP:'{2}',CTX:'{3}',VAL:'{4}') do fronty."
                            , System.Environment.NewLine, HelperCommon.GetExceptionMessageTreeValues(exc), označeníOperaceZpracování, označeníSouvislosti, hodnota);
                    }
                }
            }
            return přidáno;
        }


        internal bool Odeber(string označeníOperaceZpracování, string označeníSouvislosti, ref string výsledek)
        {
            bool odebráno = false;
            Integration.AsyncProcessingDAL.Operation it;
            lock (zamykačFronty)
            {
                it = null;
                if (!object.ReferenceEquals(it, null))
                {
                    výsledek = string.Format("Hodnota '{0}' ve frontě existuje, ale je právě ve stavu '{1}'", it.DataProcessing, it.StateType);
                    return odebráno;
                }
            }
            výsledek = string.Format("Hodnota ve frontě nebyla nalezena");
            return odebráno;
        }

        internal int KolikZbývá(string označeníOperaceZpracování, string označeníSouvislosti)
        {
            string vysledek = string.Empty;
            int počet = 0;
            lock (zamykačFronty)
            {
            }
            return počet;
        }

        [Obsolete("Není potřeba", true)]
        internal Integration.AsyncProcessingDAL.Operation DejPoložkuKeZpracování(string označeníOperaceZpracování)
        {
            Integration.AsyncProcessingDAL.Operation op = null;
            lock (zamykačFronty)
            {
                using (Integration.AsyncProcessingDAL.IapEntities context = Integration.AsyncProcessingDAL.IapEntities.GetContext())
                {
                    try
                    {
                        // Selects the oldest item (earliest Created) for this operation code that
                        // is still Zařazen; First throws when none match, the catch swallows it
                        // and op stays null.
                        op = context.Table_Operations.Include("StateType").Where(it => it.OperationCode == označeníOperaceZpracování && it.StateType.IdStateType == (long)Stavy.Stavy_Enum.Zařazen).OrderBy(it => it.Created).First();
                    }
                    catch (Exception exc)
                    {
                        string ret = HelperCommon.GetExceptionMessageTreeValues(exc);
                    }
                }
            }
            return op;
        }

        internal void Zruš(string označeníOperaceZpracování, string označeníSouvislosti)
        {
            string vysledek = string.Empty;
            lock (zamykačFronty)
            {
            }
        }

        #endregion
    }
}
