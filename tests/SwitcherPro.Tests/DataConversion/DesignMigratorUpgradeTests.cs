using System;
using System.IO;
using EVTARIX.SwitcherPro.Desktop;
using VistaDB.Provider;
using Xunit;

namespace SwitcherPro.Tests.DataConversion
{
    public class DesignMigratorUpgradeTests
    {
        // With these, the design database before GUIDs (elements keyed by integer IDs) is one of version 192.
        private const string Version192 = @"
create table DatabaseVersion (ID int primary key not null);
create table MessageLog (ID int primary key not null, Message nvarchar(1000), SystemMessage bit not null default 0);
insert into DatabaseVersion values (191), (192);";

        [Fact]
        public void Update_BringsAVersion192DesignDatabaseToTheCurrentVersion()
        {
            // A program folder of its own, as after an install: DesignMigrator finds its scripts and
            // SystemParts.plib beside itself and the design database in the folder above.
            string folder = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N"));
            string program = Path.Combine(folder, "program");
            string scripts = Path.Combine("Database", "DatabaseMigrationScripts");
            Directory.CreateDirectory(Path.Combine(program, scripts));
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(program, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, scripts)))
                File.Copy(file, Path.Combine(program, scripts, Path.GetFileName(file)));
            File.Copy(Path.Combine(program, "NewSystemPartsMaster.plib"), Path.Combine(program, "SystemParts.plib"));
            string database = Path.Combine(folder, "SwitcherProDB.vdb3");
            File.WriteAllBytes(database, new byte[0]);
            VistaDBConnection design = new VistaDBConnection("Data Source=" + database);
            design.Open();
            new VistaDBCommand(ConvertSwitcherProDesignElementXRefToUseGUIDsTests.DesignDatabaseBeforeGUIDs + Version192, design).ExecuteNonQuery();
            design.Close();

            // The program runs the upgrade once per process; here it runs in a domain of its own.
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = program;
            AppDomain.CreateDomain("SwitcherProDT", null, setup).DoCallBack(StartWithAnExistingDatabase);

            design.Open();
            object version = new VistaDBCommand("select max(ID) from DatabaseVersion", design).ExecuteScalar();
            object controller = new VistaDBCommand("select ElementGuid from DesignElementXRef where DesignID = 1 and ElementPosition = 1", design).ExecuteScalar();
            design.Close();
            Assert.Equal(193, version);
            Assert.Equal(new Guid("c0000000-0000-4000-8000-000000040040"), controller);
            Assert.Single(Directory.GetFiles(folder, "SwitcherProDB.vdb3_*")); // the backup taken first
            Directory.Delete(folder, true);
        }

        private static void StartWithAnExistingDatabase()
        {
            DesignMigrator.Update(true, false); // as Program.CheckTheDBVersion calls it
        }
    }
}
