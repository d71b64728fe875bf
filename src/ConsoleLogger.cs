/*
 * Writes every message to standard output on its own line, ignoring the log level.
 */
using System;

namespace UnityEngine.Cloud.Analytics
{
    public class ConsoleLogger : ILogger
    {
        public ConsoleLogger()
        {
        }


        public void Log(LogLevel logLevel, string message)
        {
            Console.WriteLine(message);
        }
    }
}
