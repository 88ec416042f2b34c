/*
 * Checks that the sink writes Serilog events to the till plugin log, read back from standard
 * output, mapping levels to prefixes and formatting values in a culture.
 */
using System;
using System.Globalization;
using System.IO;
using Plugin.Extension;
using Serilog;
using Xunit;

public class IikoSinkTests
{
    [Fact]
    public void WritesEventsToTillLogAtTheirLevels()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Invariant here shows that the de-DE argument, not the thread culture, yields 1,5.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var log = new LoggerConfiguration().MinimumLevel.Verbose()
            .WriteTo.IikoSink(CultureInfo.GetCultureInfo("de-DE")).CreateLogger();

        log.Information("Total {Total}", 1.5);
        log.Warning("Low paper");
        log.Error("Print failed");
        log.Error(new InvalidOperationException("jam"), "Print failed");
        // Fatal comes out as ERROR with the exception text on its own line; Debug below comes out
        // as INFO.
        log.Fatal(new InvalidOperationException("crash"), "Plugin stopped");
        log.Debug("Cache warmed");
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
        // Without an argument, the current fr-FR culture gives 2,5.
        new LoggerConfiguration().WriteTo.IikoSink().CreateLogger().Information("Rate {Rate}", 2.5);

        Assert.Equal(string.Join(Environment.NewLine,
            "INFO Total 1,5",
            "WARN Low paper",
            "ERROR Print failed",
            "ERROR Print failed",
            "System.InvalidOperationException: jam",
            "ERROR Plugin stopped",
            "System.InvalidOperationException: crash",
            "INFO Cache warmed",
            "INFO Rate 2,5",
            ""), output.ToString());
    }
}
