using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MelviDor.Desktop.EventLogger
{
    public static class EventLogWriter
    {
        public static void WriteToELog(string logSource,string msg)
        {
            //Create event source 
            CreateEventLogSource(logSource);
            try
            {
                // Only messages over 210 characters are cut, and then down to 160, so a
                // 200-character message is written whole while a 211-character one keeps 160. A
                // null message throws here and is only printed.
                if (msg.Length > 210)
                {
                    msg = msg.Remove(160); //Log errors upto 160 Characters, rest will be truncated. 
                }
                EventLog eventLog = new EventLog();
                eventLog.Source = logSource; //Log Source of the Application
                eventLog.WriteEntry(msg); //Write event log entry.
                eventLog.Close();
            }
            catch (Exception ex)
            {
                //Write to Output window in case of exception.
                Console.WriteLine(ex.Message);
            }
        }

        private static void CreateEventLogSource(string logSource)
        {
            try
            {
                //Does our Event Log Exist?  If not - Create it
                if (!EventLog.SourceExists(logSource))
                {
                    // The log is named after the source itself, so each source gets its own log.
                    EventLog.CreateEventSource(logSource, logSource);
                    EventLog log = new EventLog(logSource);
                    // Old entries are overwritten once the log is full, but only entries at least
                    // 7 days old.
                    log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 7); //7 days
                }
                else
                {
                    //Source Already Exists, What's the Log Name that it CURRENTLY uses?
                    var logName = EventLog.LogNameFromSourceName(logSource, ".");
                    //If they don't match, we've got a conflict
                    if (logName != null && logName != logSource)
                    {
                        // Only a warning: entries still go to the log the source is already bound
                        // to.
                        Console.WriteLine("Source " + logSource + " bound to " + logName);
                    }
                }
            }
            //Something Went Wrong, so output it to the window.
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
