/*
 * Forwards Serilog events to the iiko front plugin log. Each event is rendered to text and then
 * routed by level to the host's Error, Warn or Info call.
 */
using System;
using System.Globalization;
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

        /// <summary>
        /// Warning is the only level that reaches the final Warn branch. An Error or Fatal event
        /// with no exception uses the one-argument Error.
        /// </summary>
        public void Emit(LogEvent logEvent)
        {
            // When no provider was given, the current culture at emit time formats the numbers and
            // dates in the message.
            var message = logEvent.RenderMessage(_formatProvider ?? CultureInfo.CurrentCulture);

            // Error and Fatal go to Error with their exception; Information and below go to Info.
            if (logEvent.Level >= LogEventLevel.Error && logEvent.Exception != null)
                IikoWrapper.Error(message, logEvent.Exception);
            else if (logEvent.Level >= LogEventLevel.Error)
                IikoWrapper.Error(message);
            else if (logEvent.Level <= LogEventLevel.Information)
                IikoWrapper.Info(message);
            else
                IikoWrapper.Warn(message);
        }
    }
}
