/*
 * Checks the static Log.LogHelper from outside. Info and Error must return -99 before any InitLog.
 * InitLog must return non-zero for a file whose folder is missing and 0 for a writable temp file.
 * After that, Info must print the plain text to the console, while the file only gains lines that
 * never contain it.
 */
using System;
using System.IO;
using Xunit;

namespace PCMPluginLibrary.Tests
{
    public class LogHelperTests
    {
        [Fact]
        public void LogsOnlyAfterInitLogAndEncrypts()
        {
            Assert.Equal(-99, Log.LogHelper.Info("before init"));
            Assert.Equal(-99, Log.LogHelper.Error(new InvalidOperationException("before init")));

            // A fresh GUID folder under the temp path makes sure the folder is missing, so InitLog
            // has no place to create the file.
            string missingFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "log.txt");
            Assert.NotEqual(0, Log.LogHelper.InitLog(missingFolder));

            string logPath = Path.GetTempFileName();
            Assert.Equal(0, Log.LogHelper.InitLog(logPath));

            string text = String.Format("secret {0}", Guid.NewGuid());
            TextWriter console = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                Assert.Equal(0, Log.LogHelper.Info(text));
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains(text, captured.ToString());
            string[] lines = File.ReadAllLines(logPath);
            Assert.NotEmpty(lines);
            Assert.DoesNotContain(lines, line => line.Contains(text));

            Assert.Equal(0, Log.LogHelper.Error(new InvalidOperationException(text)));
            string[] linesAfterError = File.ReadAllLines(logPath);
            Assert.True(linesAfterError.Length > lines.Length);
            Assert.DoesNotContain(linesAfterError, line => line.Contains(text));
        }
    }
}
