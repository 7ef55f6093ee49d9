/*
 * Installer for the desktop application, working in several stages. BeforeInstall keeps showing a
 * close-application dialog while any SwitcherProDT process is running. Install writes the start-up
 * and application config files, unpacks the embedded resource zip over the deleted resource
 * folder, and runs design migration unless the MIGRATEBUTTON parameter is "2". AfterInstall copies
 * the new parts master library over the system parts library. Uninstall deletes the files in the
 * assembly's folder.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Ionic.Zip;

namespace SwitcherProDT
{
    [RunInstaller(true)]
    public partial class DTInstaller : Installer
    {
        /// <summary>
        /// File names used by AfterInstall, where the master file is copied over the system parts
        /// file in the same folder.
        /// </summary>
        private static string SystemPartsFileName = "SystemParts.plib";
        private static string NewSystemPartsMasterFileName = "NewSystemPartsMaster.plib";

        public DTInstaller()
        {
            SwitcherPro.Global.InputValidation.SetEnglishOnly();
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            // The base installation runs first, before any file is written here.
            base.Install(stateSaver);

            Common.EventLogWriter.WriteToELog("Before Copying the AppStart._config file");
            FileInfo appStartTemplate = null;
            // A missing template stops the install with an InstallException. Otherwise the
            // template is copied to AppStart.Config in its own folder, overwriting any existing
            // file.
            appStartTemplate = DesignMigrator.GetFileInfo("../AppStart._config");
            if (appStartTemplate == null)
            {
                throw new InstallException("Could not find AppStart.Config file.");
            }
            string appStartFileName = "AppStart.Config";
            File.Copy(appStartTemplate.FullName, appStartTemplate.Directory.FullName + "\\" + appStartFileName, true);
            Common.EventLogWriter.WriteToELog("After Copying the AppStart._config file");

            FileInfo appConfig = DesignMigrator.GetFileInfo("SwitcherProDT.exe.config");
            // The installed config file is overwritten, since append is false, with the text held
            // in the project resources.
            StreamWriter configWriter = new StreamWriter(appConfig.Directory.FullName + "\\SwitcherProDT.exe.config", false);
            configWriter.Write(SwitcherProDT.Properties.Resources.SwitcherProDTConfigFile);
            configWriter.Flush();
            configWriter.Close();
            Common.EventLogWriter.WriteToELog("After replacing SwitcherProDT Config file with the new one");

            string zipPath = DesignMigrator.GetFileInfo("SwitcherProDT.exe.config").Directory.FullName + "\\eLabResources.Zip";
            // The embedded zip bytes are written to eLabResources.Zip next to the config file, and
            // FileMode.Create replaces any earlier copy.
            FileStream zipStream = new FileStream(zipPath, FileMode.Create, FileAccess.ReadWrite);
            BinaryWriter zipWriter = new BinaryWriter(zipStream);
            zipWriter.Write(SwitcherProDT.Properties.Resources.eLabResources);
            zipWriter.Close();

            // Up to three passes try to delete the old resource folder before extraction, and each
            // failure is logged with its pass number and retried. If the folder does not exist,
            // cleanedUp stays false and the loop just runs out its three passes.
            int attempt = 1;
            bool cleanedUp = false;
            while (!cleanedUp)
            {
                string resourceFolder = DesignMigrator.GetFileInfo("SwitcherProDT.exe.config").Directory.FullName + "\\eLabResources";
                try
                {
                    if (Directory.Exists(resourceFolder))
                    {
                        Directory.Delete(resourceFolder, true);
                        cleanedUp = true;
                    }
                }
                catch (Exception ex)
                {
                    Common.EventLogWriter.WriteToELog("Model folder clean up failed: " + attempt + " attempt\n" + ex.Message);
                }
                attempt++;
                if (attempt > 3)
                {
                    break;
                }
            }

            // Every entry is extracted into the zip's own folder, silently overwriting existing
            // files.
            ZipFile zip = ZipFile.Read(zipPath);
            foreach (ZipEntry entry in zip)
            {
                entry.Extract(Path.GetDirectoryName(zipPath), ExtractExistingFileAction.OverwriteSilently);
            }

            // Only the value "2" turns migration off. A missing or empty parameter means designs
            // are migrated.
            bool migrateDesigns = GetParameter("MIGRATEBUTTON") != "2";
            Common.EventLogWriter.WriteToELog("DesignMigration=" + migrateDesigns);
            DesignMigrator.Update(migrateDesigns, true);
        }

        /// <summary>
        /// Returns the named install parameter trimmed, or an empty string when it is absent.
        /// </summary>
        private string GetParameter(string parameterKey)
        {
            if (Context.Parameters[parameterKey] == null)
            {
                return string.Empty;
            }
            return Context.Parameters[parameterKey].Trim();
        }

        public override void Uninstall(IDictionary savedState)
        {
            Common.EventLogWriter.WriteToELog("Begin Uninstall");
            base.Uninstall(savedState);

            Assembly assembly = Assembly.GetExecutingAssembly();
            string location = assembly.Location;
            string installFolder = location;
            Common.EventLogWriter.WriteToELog("Config Location:" + location);
            // Cuts the path at its last backslash to get the folder, so dir\Setup.dll becomes dir.
            installFolder = location.Remove(location.LastIndexOf("\\"), location.Length - location.LastIndexOf("\\"));
            Common.EventLogWriter.WriteToELog("Uninstall 1 strTemp=" + installFolder);

            // Only files directly in the folder are deleted, not subfolders. Each failed delete is
            // ignored, so the remaining files are still tried.
            string[] files = Directory.GetFiles(installFolder);
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception)
                {
                }
            }
            Common.EventLogWriter.WriteToELog("End Uninstall");
        }

        private void DTInstaller_BeforeInstall(object sender, InstallEventArgs e)
        {
            // The process list is read again after each dialog closes, so the dialog keeps
            // returning until no SwitcherProDT process is left.
            for (Process[] running = Process.GetProcessesByName("SwitcherProDT"); running.Length >= 1; running = Process.GetProcessesByName("SwitcherProDT"))
            {
                CloseApplication closeDialog = new CloseApplication();
                closeDialog.ShowDialog();
            }
        }

        private void DTInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            Common.EventLogWriter.WriteToELog("Before copying NewSystemPartsMaster.plib");
            FileInfo partsMaster = null;
            // Throws an InstallException if the master library is not found.
            partsMaster = DesignMigrator.GetFileInfo(NewSystemPartsMasterFileName);
            if (partsMaster == null)
            {
                throw new InstallException("Cannot find NewSystemPartsMaster.plib file.");
            }
            Common.EventLogWriter.WriteToELog("Copying " + partsMaster.FullName + " to " + partsMaster.Directory.FullName + "\\" + SystemPartsFileName);
            File.Copy(partsMaster.FullName, partsMaster.Directory.FullName + "\\" + SystemPartsFileName, true);
            Common.EventLogWriter.WriteToELog("Copied SystemPartsMaster to SystemParts");
        }
    }
}
