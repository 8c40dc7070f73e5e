using System;
using System.Collections.Generic;
using System.IO;

namespace Quavenor.Common
{
    /// <summary>
    /// Writes dated log lines to the folder Log beside the program: one file per day, plus the
    /// file of lines not yet uploaded. A line is "type\ttime\temployeeId\tip\tmessage", the form
    /// that PosService.Log_AddToUpload splits.
    /// </summary>
    public static class LogHelper
    {
        public enum EnumLogType
        {
            Error = 1,
            Warn = 2
        }

        private static readonly object syncLog = new object();

        private static string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        private static string UploadingLogFile
        {
            get { return Path.Combine(LogFolder, "uploading.log"); }
        }

        /// <summary>
        /// The entries being uploaded: GetAllUploadingLog moves the uploading file here, so lines
        /// written during an upload wait for the next one instead of being deleted with it.
        /// </summary>
        private static string SendingLogFile
        {
            get { return Path.Combine(LogFolder, "sending.log"); }
        }

        public static void Error(string message)
        {
            Write(EnumLogType.Error, message);
        }

        private static void Write(EnumLogType type, string message)
        {
            string line = string.Format("{0}\t{1:yyyy-MM-dd HH:mm:ss}\t{2}\t{3}\t{4}{5}",
                type, DateTime.Now, string.Empty, HostHelper.GetComputerIp(), message, Environment.NewLine);
            lock (syncLog)
            {
                Directory.CreateDirectory(LogFolder);
                File.AppendAllText(Path.Combine(LogFolder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line);
                File.AppendAllText(UploadingLogFile, line);
            }
        }

        /// <summary>
        /// Returns the entries not yet uploaded, one string each; the lines of a message that
        /// spans several lines are joined to their entry. Until DeleteUploadingLogFile, later
        /// calls return the same entries.
        /// </summary>
        public static List<string> GetAllUploadingLog()
        {
            List<string> entries = new List<string>();
            string[] lines;
            lock (syncLog)
            {
                if (!File.Exists(SendingLogFile))
                {
                    if (!File.Exists(UploadingLogFile))
                    {
                        return entries;
                    }
                    File.Move(UploadingLogFile, SendingLogFile);
                }
                lines = File.ReadAllLines(SendingLogFile);
            }
            string[] typeNames = Enum.GetNames(typeof(EnumLogType));
            foreach (string line in lines)
            {
                bool isEntryStart = Array.Exists(typeNames, name => line.StartsWith(name + "\t"));
                if (isEntryStart || entries.Count == 0)
                {
                    entries.Add(line);
                }
                else
                {
                    entries[entries.Count - 1] += Environment.NewLine + line;
                }
            }
            return entries;
        }

        public static void DeleteUploadingLogFile()
        {
            lock (syncLog)
            {
                File.Delete(SendingLogFile);
            }
        }
    }

    /// <summary>
    /// The other name callers give the logger (Printer/ and the till); it writes through LogHelper.
    /// </summary>
    public static class Log
    {
        public static void Error(string message)
        {
            LogHelper.Error(message);
        }
    }
}
