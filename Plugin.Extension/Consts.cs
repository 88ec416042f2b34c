/*
 * Holds compile-time constants shared by the plugin: a license module id, a user pin, and the
 * logging endpoints and release labels that identify its log events.
 */
namespace Plugin.Extension
{
    public static class Consts
    {
        /// <summary>
        /// Being const, these values are copied into any assembly that references them when it is
        /// compiled, so changing one means rebuilding those assemblies.
        /// </summary>
        public const int PluginLicenseModuleId = 21016318;
        public const string IikoUserPin = "<iiko-user-pin>";
        
        // Logging
        public const string SentryDsn = "https://<sentry-public-key>@sentry.logging-host.example/60";
        public const string ElkUrl = "https://elk.logging-host.example";
        public const string ReleaseVersion = "3.4.1";
        public const string ReleaseType = "dev";
        public const string ProjectName = "iiko-bit";
        public const string SourceName = "plugin";
        public const string PluginName = "Plugin.EvbeNor";
    }   
}
