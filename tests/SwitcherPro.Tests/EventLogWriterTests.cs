/*
 * Sends three messages through EventLogWriter into an event-log store that exists only for this
 * test, reads the entries back through EventLog and checks the stored texts. A null message must
 * not throw. The environment variable is cleared in finally, so later code uses the default store.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MelviDor.Desktop.EventLogger;
using Xunit;

namespace SwitcherPro.Tests
{
    public class EventLogWriterTests
    {
        [Fact]
        public void WriteToELog_NeverThrows_AndCutsLongMessagesTo160()
        {
            // Mono keeps event logs as files in the folder that MONO_EVENTLOG_TYPE names.
            var store = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
            // Set before the first write, so that both the writer and the EventLog reader use the
            // file store in this folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            try
            {
                EventLogWriter.WriteToELog("SwitcherProTests", new string('x', 211));
                EventLogWriter.WriteToELog("SwitcherProTests", new string('y', 200));
                // Only the call has to complete; the checks below look for the two text messages
                // alone.
                EventLogWriter.WriteToELog("SwitcherProTests", null);

                var messages = new EventLog("SwitcherProTests").Entries.Cast<EventLogEntry>().Select(e => e.Message).ToList();
                Assert.Contains(new string('x', 160), messages);
                Assert.Contains(new string('y', 200), messages);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            }
        }
    }
}
