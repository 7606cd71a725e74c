using System;
using System.IO;

namespace ELBEZO
{
    /// <summary>
    /// Appends time-stamped lines to the log file name.log in the temp folder.
    /// </summary>
    internal class LogFile
    {
        private readonly string m_strPath;

        public LogFile(string name)
        {
            m_strPath = Path.Combine(Path.GetTempPath(), name + ".log");
        }

        public void Write(string text)
        {
            File.AppendAllText(m_strPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + text + Environment.NewLine);
        }
    }
}
