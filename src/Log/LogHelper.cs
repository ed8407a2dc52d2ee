/*
 * Static wrapper around one shared LogEncryption.LogHelper instance. InitLog must run first to
 * create it. After that, Info echoes text to the console and forwards it, and Error forwards
 * exceptions. Both return -99 until InitLog has run.
 */
using System;
using LogEncryption;

namespace Log
{
    public class LogHelper
    {
        private static LogEncryption.LogHelper _logHelper;

        public static int InitLog(string logString)
        {
            int ret = 0;
            _logHelper = new LogEncryption.LogHelper(ref ret, logString, 1.0f);
            return ret;
        }

        public static int Info(string logString)
        {
            if (_logHelper == null)
            {
                return -99;
            }

            Console.WriteLine(logString);
            return _logHelper.Info(logString);
        }

        public static int Error(Exception ex)
        {
            if (_logHelper == null)
            {
                return -99;
            }

            return _logHelper.Error(ex);
        }
    }
}
