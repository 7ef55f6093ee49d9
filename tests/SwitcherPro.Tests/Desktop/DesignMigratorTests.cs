/*
 * Tests DesignMigrator's start-up helpers against the folder the tested assembly was loaded from.
 * The config test swaps in a config with relative data sources and puts the previous file back
 * afterwards, so later runs see the config that was there before. The database test deletes any
 * design database in the parent folder and runs Update twice. A marker table then shows that the
 * second run kept the file the first run created.
 */
using System;
using System.IO;
using System.Xml;
using EVTARIX.SwitcherPro.Desktop;
using VistaDB.Provider;
using Xunit;

namespace SwitcherPro.Tests.Desktop
{
    /// <summary>
    /// The start-up steps Program.Main takes through DesignMigrator, on the files beside the program.
    /// </summary>
    public class DesignMigratorTests
    {
        private static string ProgramFolder
        {
            // The location of the loaded assembly, which may be a shadow copy rather than the
            // build output.
            get { return Path.GetDirectoryName(typeof(DesignMigrator).Assembly.Location); }
        }

        private static string ConnectionString(XmlDocument config, string name)
        {
            // XPath to the add element's connectionString attribute; Value throws if no entry has
            // that name.
            return config.SelectSingleNode("/configuration/connectionStrings/add[@name='" + name + "']/@connectionString").Value;
        }

        [Fact]
        public void UpdateConfigFile_TurnsRelativeDatabasePathsIntoAbsoluteOnes()
        {
            string configPath = Path.Combine(ProgramFolder, DesignMigrator.ConfigFileName);
            // Null when no config existed, which tells the finally block to delete the test file
            // rather than restore the old one.
            string shipped = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
            File.WriteAllText(configPath, "<configuration><connectionStrings>" +
                "<add name=\"SwitcherProConnectionStringDbo\" connectionString=\"Data Source=../SwitcherProDB.vdb3\" />" +
                "<add name=\"SystemPartsLibrary\" connectionString=\"Data Source=SystemParts.plib\" />" +
                "</connectionStrings></configuration>");
            try
            {
                Assert.True(DesignMigrator.IsDBPathRelativePath("SwitcherProConnectionStringDbo"));
                Assert.True(DesignMigrator.IsDBPathRelativePath("SystemPartsLibrary"));

                DesignMigrator.UpdateConfigFile();

                XmlDocument config = new XmlDocument();
                config.Load(configPath);
                // ../ resolves against the program folder, so the database path ends in its parent
                // folder. Contains also accepts any settings that follow the path.
                Assert.Contains("Data Source=" + Path.Combine(Directory.GetParent(ProgramFolder).FullName, "SwitcherProDB.vdb3"),
                                ConnectionString(config, "SwitcherProConnectionStringDbo"));
                // A plain file name is joined to the program folder itself.
                Assert.Equal("Data Source=" + Path.Combine(ProgramFolder, "SystemParts.plib"), ConnectionString(config, "SystemPartsLibrary"));
                Assert.False(DesignMigrator.IsDBPathRelativePath("SwitcherProConnectionStringDbo"));
                Assert.False(DesignMigrator.IsDBPathRelativePath("SystemPartsLibrary"));
            }
            finally
            {
                if (shipped == null) File.Delete(configPath); else File.WriteAllText(configPath, shipped);
            }
        }

        [Fact]
        public void Update_CreatesTheDesignDatabaseOnTheFirstStartAndKeepsItOnTheNext()
        {
            // The program's folder is where the test runner put SwitcherProDT (a shadow copy, maybe).
            FileInfo template = DesignMigrator.GetFileInfo("SwitcherProDBvFull.vdb3");
            if (!template.Exists)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template.Name), template.FullName);
            FileInfo database = DesignMigrator.GetFileInfo("../SwitcherProDB.vdb3");
            Action removeDatabases = delegate
            {
                // The trailing wildcard also removes any file whose name extends the database's
                // name, not only the database itself.
                foreach (FileInfo file in database.Directory.GetFiles("SwitcherProDB.vdb3*"))
                    file.Delete();
            };
            removeDatabases();
            try
            {
                DesignMigrator.Update(true, false);

                database.Refresh();
                Assert.True(database.Exists);
                using (VistaDBConnection connection = new VistaDBConnection("Data Source=" + database.FullName))
                {
                    connection.Open();
                    // The marker table exists only in the file the first Update created. If the
                    // second Update replaced that file, the count query below would fail on the
                    // missing table instead of returning 0.
                    new VistaDBCommand("create table StartMarker (ID int)", connection).ExecuteNonQuery();
                }

                DesignMigrator.Update(true, false);

                using (VistaDBConnection connection = new VistaDBConnection("Data Source=" + database.FullName))
                {
                    connection.Open();
                    Assert.Equal(0, Convert.ToInt32(new VistaDBCommand("select count(*) from StartMarker", connection).ExecuteScalar()));
                }
            }
            finally
            {
                removeDatabases();
            }
        }
    }
}
