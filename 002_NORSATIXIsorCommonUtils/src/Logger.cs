using System;
using System.Configuration;
using System.IO;

namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// File logger that appends timestamped lines. When logging is off, every write does nothing.
    /// </summary>
    public class Logger
    {
        /// <summary> statický zámek pro přístup k souborům </summary>		
        private static object fileAccessLock = new object();

        private string mLogFile;
        private bool mLogging;

        public Logger(string aFile, bool aLogging)
        {
            mLogFile = aFile;
            mLogging = aLogging;
        }

        /// <summary> statická metoda pro logování </summary>		
        /// <param name="aFileKey"> klíč do app.config s názvem logovacího souboru </param>		
        /// <param name="aMsg"> textová zpráva </param>				
        public static void Write(string aFileKey, string aMsg)
        {
            try
            {
                // A missing key gives a null path, and File.Exists(null) returns false, so the
                // ArgumentNullException from File.Create is caught and the message is lost
                // quietly.
                Logger logger = new Logger(ConfigurationManager.AppSettings[aFileKey], true);
                logger.Write(aMsg, false);
            }
            catch (ArgumentNullException) // pokud není v app.config uveden název log souboru
            {
            }
        }

        public void Write(string aMsg)
        {
            Write(aMsg, false);
        }

        public void Write(string aMsg, bool aWithDelimiter)
        {
            if (mLogging)
            {
                FileStream FS = null;
                StreamWriter SW = null;

                try
                {
                    // One lock shared by all Logger instances serializes writes inside this
                    // process only; other processes rely on FileShare.ReadWrite.
                    lock (fileAccessLock)
                    {
                        // File.Exists a File.Create jsou uvnitř zámku, protože jinak hrozí riziko 
                        // souběhu z jiných thread (v tomto režimu by to probíhalo příliš rychle)

                        if (!File.Exists(mLogFile))
                        {
                            FS = File.Create(mLogFile);
                        }
                        else
                        {
                            FS = new FileStream(mLogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                        }
                        SW = new StreamWriter(FS);
                        // The timestamp uses the local time and the current culture's format.
                        SW.Write(System.DateTime.Now.ToString());
                        SW.Write("    ");
                        SW.Write(aMsg);
                        SW.Write(SW.NewLine);
                        if (aWithDelimiter)
                        {
                            SW.Write("--------------------------------------------------------------------------------------");
                            SW.Write(SW.NewLine);
                        }
                    }
                }
                finally
                {
                    if (SW != null)
                    {
                        // Closing the writer also closes the underlying stream. The second Close
                        // then does nothing.
                        SW.Close();
                    }

                    if (FS != null)
                    {
                        FS.Close();
                    }
                }
            }
        }
    }
}
