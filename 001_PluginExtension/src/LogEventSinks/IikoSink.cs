using System;
using Serilog.Core;
using Serilog.Events;
using IikoWrapper = Resto.Front.Api.PluginContext.Log;
using SerilogWrapper = Serilog.Log;

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;

        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            // The message is rendered to plain text here, so structured properties are lost in the
            // till log.
            var message = logEvent.RenderMessage(_formatProvider);

            // Only Error events carry their exception across; Warning, Debug, Verbose and Fatal
            // all fall through to Warn, and Debug or Verbose events reaching here are logged as
            // warnings.
            if (logEvent.Level == LogEventLevel.Error && logEvent.Exception != null)
                IikoWrapper.Error(message, logEvent.Exception);
            else if (logEvent.Level == LogEventLevel.Error)
                IikoWrapper.Error(message);
            else if (logEvent.Level == LogEventLevel.Information)
                IikoWrapper.Info(message);
            else
                IikoWrapper.Warn(message);
        }
    }
}
