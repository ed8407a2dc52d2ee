// Replacement for the encrypted-log library (LogEncryption): each entry is appended to the log file
// as one line, encrypted with the framework's AES and a key that this replacement holds.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LogEncryption
{
    public class LogHelper
    {
        private static readonly byte[] _key = SHA256.HashData(Encoding.UTF8.GetBytes("LogEncryption.LogHelper"));
        private readonly object _writeLock = new object();
        private readonly string _logPath;

        /// <summary>
        /// logString is the log file's path; ret is 0 when that file can be written, else non-zero.
        /// </summary>
        public LogHelper(ref int ret, string logString, float version)
        {
            _logPath = logString;
            // Appending nothing creates or opens the file, which is all the check needs.
            ret = Append(String.Empty);
        }

        public int Info(string logString)
        {
            return Append(Encrypt("INFO", logString) + Environment.NewLine);
        }

        public int Error(Exception ex)
        {
            return Append(Encrypt("ERROR", ex.ToString()) + Environment.NewLine);
        }

        private static string Encrypt(string level, string message)
        {
            string entry = String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, level, message);
            using (Aes aes = Aes.Create())
            {
                aes.Key = _key;
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(entry), aes.IV);
                return String.Format("{0}:{1}", Convert.ToBase64String(aes.IV), Convert.ToBase64String(cipher));
            }
        }

        private int Append(string text)
        {
            try
            {
                lock (_writeLock)
                {
                    File.AppendAllText(_logPath, text);
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
