// Stand-in for the till program's plugin API, which the till program hands its plug-ins: only the
// plugin log that this plug-in calls, written to standard output.
using System;

namespace Resto.Front.Api
{
    public static class PluginContext
    {
        public static class Log
        {
            public static void Info(string message) => Console.WriteLine("INFO " + message);

            public static void Warn(string message) => Console.WriteLine("WARN " + message);

            public static void Error(string message) => Console.WriteLine("ERROR " + message);

            public static void Error(string message, Exception exception) =>
                Error(message + Environment.NewLine + exception);
        }
    }
}
