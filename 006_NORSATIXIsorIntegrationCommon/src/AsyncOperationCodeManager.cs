/*
 * Decides whether an operation code may run by checking it against a fixed list of supported codes
 * and the list loaded by AsyncConfiguration. The private singleton Man is built on first use of
 * either public static member. Its constructor fills the supported list, and LoadConfig then reads
 * the configured list and intersects the two. Reading the configured list also triggers
 * AsyncConfiguration loading, whose exception propagates from here. ValidOperationCodes exposes
 * the intersection. ValidOperationCode classifies one code and turns a failure into a Czech
 * message.
 */
namespace NORSATIX.Isor.Integration.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NORSATIX.Isor.Common.Utils;

    public class AsyncOperationCodeManager
    {
        #region members:
        private static object locker = new object();
        private static volatile AsyncOperationCodeManager man;
		/// <summary>
		/// Fixed by the constructor; these are the only codes this class recognises.
		/// </summary>
		private List<string> asyncOperationCodesSupported;
		/// <summary>
		/// Same list object that AsyncConfiguration.Instance holds, since only the reference is
		/// assigned.
		/// </summary>
		private List<string> asyncOperationCodesConfigured;
		/// <summary>
		/// Supported codes that are also configured, in the order of the supported list.
		/// </summary>
		private List<string> asyncOperationCodesValid;
		#endregion

		#region Operation codes data:
		/// <summary>
		/// Code values grouped by area; configuration must list these exact strings for a code to
		/// become valid.
		/// </summary>
		public class AsyncOperationCodes
        {
            public class ODM
            {
                public static readonly string TestOdmCall = "TEST_ODM_CALL";
                public static readonly string WriteLimitTreeToCore = "ODM_WLTTC";
            }
            public class ESS
            {
                public static readonly string UploadApplication = "ESS_CRM_UA";
            }
        }
        #endregion

        #region properties:
        /// <summary>
        /// First access builds the supported list, then loads the configuration; the manager is
        /// handed out only once loaded. Loading fails when no configured code is supported, and
        /// the next access tries again.
        /// </summary>
        private static AsyncOperationCodeManager Man
        {
            get
            {
                if (object.ReferenceEquals(man, null))
                {
                    lock (locker)
                    {
                        if (object.ReferenceEquals(man, null))
                        {
                            AsyncOperationCodeManager loaded = new AsyncOperationCodeManager();
                            if (!loaded.LoadConfig(out string Res))
                            {
                                throw new Exception(string.Format("AsyncOperationCodeManager cannot load configured operation codes. Cause:{0}", Res));
                            }
                            man = loaded;
                        }
                    }
                }
                return man;
            }
        }
        public static List<string> ValidOperationCodes
        {
            // Returns the manager's own list object, so every caller shares it.
            get { return Man.asyncOperationCodesValid; }
        }
        #endregion

        #region construction & destruction:
        public static bool ValidOperationCode(string operationCode, out string result)
        {
            bool Valid = true;
            result = "OK";
            AsyncOperationCodeState Stav = Man.CodeIsValid(operationCode);
            if (Stav != AsyncOperationCodeState.Valid)
            {
                // The message names the failure kind and quotes the code. For example, an unknown
                // "FOO" gives "Nepodporovaný kód operace ('FOO').".
                result = string.Format("{0} kód operace ('{1}').", Stav == AsyncOperationCodeState.Unconfigured ? "Nenakonfigurovaný" : "Nepodporovaný", operationCode);                
                Valid = false;
            }
            return Valid;
        }
        private AsyncOperationCodeManager()
        {
            asyncOperationCodesSupported = new List<string>() 
            { 
                AsyncOperationCodes.ODM.TestOdmCall,
                AsyncOperationCodes.ODM.WriteLimitTreeToCore,
				AsyncOperationCodes.ESS.UploadApplication,
			};
		}
		#endregion

		#region helpers methods:
		private bool LoadConfig(out string res)
        {
            bool Ret = true;
            res = "OK";            
            asyncOperationCodesConfigured = AsyncConfiguration.Instance.AsyncOperationCodesConfigured;
            // Intersect keeps the order of the supported list and drops duplicates; matching uses
            // StringEqualityComparer. For example, configured [ESS_CRM_UA, FOO] yields
            // [ESS_CRM_UA].
            asyncOperationCodesValid = asyncOperationCodesSupported.Intersect(asyncOperationCodesConfigured, new StringEqualityComparer()).ToList();
            // An empty intersection returns false, which makes Man throw and leaves the singleton
            // unset.
            if (!(Ret = asyncOperationCodesValid.Any()))
            {
                res = string.Format("Klíč {0} neobsahuje žádná validní data.", AsyncConfiguration.rAsyncConfig_ConfiguredOperationCodesKey);
                return Ret;
            }
            else
            {
                Ret = true;
            }
            return Ret;
        }
        /// <summary>
        /// Supported is tested before configured, so a code that is neither reports Unsupported.
        /// Matching here uses PorovnejStringy equal to zero, not the comparer used in LoadConfig.
        /// </summary>
        private AsyncOperationCodeState CodeIsValid(string operationCode)
        {
            AsyncOperationCodeState result = AsyncOperationCodeState.Valid;

            // test podporovaných kódů:            
            if (!(asyncOperationCodesSupported.Any(it => it.PorovnejStringy(operationCode) == 0)))
            {
                result = AsyncOperationCodeState.Unsupported;
                return result;
            }

            // test konfigurovaných kódů:
            if (!(asyncOperationCodesConfigured.Any(it => it.PorovnejStringy(operationCode) == 0)))
            {
                // Reached only for a supported code missing from configuration, e.g. TEST_ODM_CALL
                // when only ESS_CRM_UA is configured.
                result = AsyncOperationCodeState.Unconfigured;
                return result;
            }
            return result;
        }
        #endregion

        #region helper class:
        private enum AsyncOperationCodeState
        {
            /// <summary>
            /// Zero is the starting result in CodeIsValid; the other two states mark which check
            /// failed.
            /// </summary>
            Valid = 0,
            Unsupported,
            Unconfigured
        }
        #endregion
    }
}
