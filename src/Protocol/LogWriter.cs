using System;
using System.IO;

namespace AC_PRO_MP
{
    /// <summary>
    /// The program's log: a text file in the user's local application-data folder, one
    /// timestamped line per entry.
    /// </summary>
    public class LogWriter
    {
        private readonly string _path;
        private readonly object _lock = new object();

        public LogWriter()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "InfoPro-MP-II");
            Directory.CreateDirectory(folder);
            _path = Path.Combine(folder, "InfoPro-MP-II.log");
        }

        public void log(string text)
        {
            lock (_lock)
            {
                File.AppendAllText(_path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, text, Environment.NewLine));
            }
        }
    }
}
