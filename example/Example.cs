/*
 * Writes sample events through the till-log sink, then shows which logger a NinjectController
 * kernel resolves as its module is swapped and restored.
 */
#:project ../Plugin.Extension
#:project ../Plugin.EvbeNor.App.DependencyInjection
#:property PublishAot=false
using System.Globalization;
using Ninject;
using Ninject.Modules;
using Plugin.EvbeNor.App.DependencyInjection.Controllers;
using Plugin.Extension;
using Serilog;

// The Debug minimum level lets the Debug event below through.
var log = new LoggerConfiguration().MinimumLevel.Debug()
    .WriteTo.IikoSink(CultureInfo.GetCultureInfo("de-DE")).CreateLogger();
log.Information("{Plugin} {Version} started", Consts.PluginName, Consts.ReleaseVersion);
log.Debug("Order total {Total}", 1234.5);
log.Warning("Printer is offline");
log.Error(new InvalidOperationException("no paper"), "Receipt not printed");

// Same sink with the invariant culture, so 1234.5 renders with a dot where the German logger gives
// 1234,5.
var invariant = new LoggerConfiguration().WriteTo.IikoSink(CultureInfo.InvariantCulture).CreateLogger();
using (var controller = new NinjectController(new LoggerModule(log)))
{
    controller.Kernel.Get<ILogger>().Information("Resolved logger: {Total}", 1234.5);
    controller.SetModule(new LoggerModule(invariant));
    controller.Kernel.Get<ILogger>().Information("After SetModule: {Total}", 1234.5);
    // Rebuilds from the module passed to the constructor, so this resolves the German logger
    // again.
    controller.ResetModule();
    controller.Kernel.Get<ILogger>().Information("After ResetModule: {Total}", 1234.5);
}

class LoggerModule(ILogger logger) : NinjectModule
{
    public override void Load() => Bind<ILogger>().ToConstant(logger);
}
