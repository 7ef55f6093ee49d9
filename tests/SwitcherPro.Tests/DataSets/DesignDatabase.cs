using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using Xunit;

namespace SwitcherPro.Tests.DataSets
{
    /// <summary>
    /// Gives each test a fresh copy of the seed design database (built from Database/*.sql) in a temporary
    /// folder; the configured connection string points at it through |DataDirectory|.
    /// </summary>
    public abstract class DesignDatabase
    {
        protected static readonly Guid DesktopUser = new Guid("3e6c9e6c-7fa7-4ed9-9418-bf333f95a634");
        protected const int EVMFolder = 1, MyDesignsFolder = 2, TPS54620EVMDesign = 2;

        /// <summary>
        /// Under Mono the first use of HttpRuntime (the adapters' cache) swaps the configuration system for the
        /// ASP.NET one, which does not read the test App.config; the client one is put back after it.
        /// </summary>
        static DesignDatabase()
        {
            object touch = System.Web.HttpRuntime.Cache;
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new[] { Activator.CreateInstance(client, true) });
        }

        protected DesignDatabase()
        {
            string folder = Path.Combine(Path.GetTempPath(), "designdb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SwitcherProDBvFull.vdb3"), Path.Combine(folder, "SwitcherProDB.vdb3"));
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            // The adapters cache parts and virtual elements in the application cache; rows cached from
            // another test's copy must not be used with this one.
            foreach (System.Collections.DictionaryEntry entry in System.Web.HttpRuntime.Cache)
                System.Web.HttpRuntime.Cache.Remove((string)entry.Key);
        }
    }

    [CollectionDefinition("Design database", DisableParallelization = true)]
    public class DesignDatabaseCollection
    {
    }
}
