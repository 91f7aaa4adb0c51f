/*
 * Appends messages to a daily log file when logging is turned on in the configuration, and writes
 * exceptions to the Windows event log under the source EkrInterface. Both methods catch every
 * exception, so a failed write never reaches the caller.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Lorbenia.MelvoBex.EkrInterface.Utils
{
    //zapis chyb do logu v adresari LogPath (ak je EnableLog zapnute) alebo do systemoveho logu
    public static class ErrorLog
    {
        public enum LogType
        {
            Error
        }

        public static void Log(string message, LogType type)
        {
            try
            {
                // Settings are read again on every call, so a changed EnableLog or LogPath applies
                // from the next message on.
                Admin.ConfigParameters config = new Admin.Admin().ConfigParameters;
                if (!config.EnableLog) return;

                Directory.CreateDirectory(config.LogPath);
                File.AppendAllText(Path.Combine(config.LogPath, "EkrInterface_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + type + " " + message + Environment.NewLine);
            }
            catch
            {
            }
        }

        public static void LogToSystem(Exception e, LogType type)
        {
            try
            {
                // Error maps to an error entry; any other type maps to Information.
                EventLog.WriteEntry("EkrInterface", e.ToString(), type == LogType.Error ? EventLogEntryType.Error : EventLogEntryType.Information);
            }
            catch
            {
            }
        }
    }
}
