namespace Renlaza.DRAMEVAN.Common.Util
{
    using System;
    using System.IO;

    /// <summary>
    /// Writes the program's log into the logs folder beside the program, one file a day.
    /// </summary>
    public static class Log
    {
        private static readonly object sync = new object();

        /// <summary>
        /// Folder of the log files.
        /// </summary>
        public static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs"); }
        }

        public static void Information(string source, string format, params object[] args)
        {
            Write("INFO", source, string.Format(format, args));
        }

        public static void Error(string source, string message)
        {
            Write("ERROR", source, message);
        }

        private static void Write(string level, string source, string message)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Folder);
                File.AppendAllText(Path.Combine(Folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}", DateTime.Now, level, source, message, Environment.NewLine));
            }
        }
    }
}
