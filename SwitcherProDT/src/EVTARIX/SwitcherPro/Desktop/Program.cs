/*
 * Starts the desktop program and prepares its environment before showing the main window. Main
 * refuses to run beside another instance, refreshes the SystemParts library from its master copy,
 * and checks for .NET 3.5 SP1 and the SQL Server Compact runtime. If either is missing, an
 * installer is launched and this process is killed or restarted. It then runs a one-time database
 * upgrade guarded by a flag file, rewrites the config when database paths are relative, and
 * encrypts the connectionStrings section. The static fields carry state between these helpers, and
 * Main calls the steps in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Configuration;
using System.Data.SqlServerCe;

using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.DataSets;
using MelviDor.Desktop.EventLogger;

using MelviDor.PartsLibrary;
using MelviDor.DesignReport.WPFReportViewer;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using EVTARIX.SwitcherPro.Desktop.Global;
using MelviDor.ModelLibrary;
using MelviDor.Desktop.FrameworkDetection;
using Ionic.Zip;

namespace EVTARIX.SwitcherPro.Desktop
{
    static class Program
    {
        /// <summary>
        /// The working parts library; it is overwritten from the master file below whenever the two
        /// creation times differ.
        /// </summary>
        static string SystemPartsFileName = "SystemParts.plib";
        static string NewSystemPartsMasterFileName = "NewSystemPartsMaster.plib";
        /// <summary>
        /// Both FileInfo fields are filled in Main; the working copy's is fetched again after the
        /// copy, so it describes the file now on disk.
        /// </summary>
        static FileInfo SystemPartsMasterFileInfo = null;
        static FileInfo SystemPartsFileInfo = null;
        static string SQLCOmpact3_5_MSI_InstallerFileName = "SSCERuntime-ENU-x86.msi";
        static string SystemLibraryFileName = "SystemPartsLibrary.plib";
        /// <summary>
        /// Set again on every read of IsSQLCompact35Installed, so it only holds the result of the
        /// latest probe.
        /// </summary>
        static bool _IsSQLCompact35Installed = false;
        /// <summary>
        /// Created on the first install attempt and reused after that; InstallSQLCompact polls its
        /// HasExited to keep the DONE dialog open.
        /// </summary>
        static Process sqlCompactInstallProcess = null;
        /// <summary>
        /// One form serves both stages of the install: the first prompt, then the panel that waits
        /// for DONE.
        /// </summary>
        static InstallSQLCompactMessage installSQLCompactMessageForm = null;
        private static MainWnd mainWindow;

        /// <summary>
        /// Set only in Main just before Application.Run; the catch block in Main reads it to decide
        /// whether an exception is rethrown.
        /// </summary>
        public static MainWnd MainWindow
        {
            get { return mainWindow; }
            private set { mainWindow = value; }
        }

        [STAThread]
        static void Main(string[] args)
        {
            Process currentProcesses = Process.GetCurrentProcess();
            // The list includes the current process, so more than one entry means another copy is
            // already running.
            Process[] processesByName = Process.GetProcessesByName(currentProcesses.ProcessName);
            // Under Mono the other instances are named "mono": they are the processes whose command line names this program.
            if (Type.GetType("Mono.Runtime") != null)
                processesByName = Array.FindAll(Process.GetProcesses(), IsThisProgram);
            // The $(...) tokens stay in the string as placeholders; only the part of the path
            // under the program's folder is fixed here.
            Model.ModelLibraryPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "eLabResources", "ModelLibrary", "$(PartNumber)", "$(Simulator)", "$(ModelType)", "$(PartNumber).lib");

            //check how many processses are running with the same name. and the process name doesnot contains "vshost" becoz if the application is run in debug mode
            //then the visual studio debugger hosts the process and the name becomes "<ProcessName>.vshost"
            if (processesByName.Length > 1 && currentProcesses.ProcessName.IndexOf("vshost") <= 0)
            {
                MessageBox.Show("SwitcherPro Application is already running.\nCannot run two instances at a time.", currentProcesses.ProcessName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
              
                // Returns before any file copy, install check or config change is done.
                return;
            }
            try
            {
                Application.EnableVisualStyles();
                
                EventLogWriter.WriteToELog("SwitcherProDT", "Before copying NewSystemPartsMaster.plib");
                SystemPartsMasterFileInfo = DesignMigrator.GetFileInfo(NewSystemPartsMasterFileName);
                SystemPartsFileInfo = DesignMigrator.GetFileInfo(SystemPartsFileName);
                // With no master file, this exception reaches the catch below while MainWindow is
                // still null, so it is swallowed and the program just exits.
                if (SystemPartsMasterFileInfo == null)
                {
                    throw new Exception("Cannot find NewSystemPartsMaster.plib file.");
                }
                bool TryCopyFile = true;
                // The copy is skipped only when the working file exists and has the master's
                // creation time. Because the copy is stamped with that time below, later starts
                // skip it until a master with a different creation time is installed.
                if (SystemPartsFileInfo != null && SystemPartsFileInfo.CreationTimeUtc == SystemPartsMasterFileInfo.CreationTimeUtc)
                {
                    TryCopyFile = false;
                }
                if (TryCopyFile)
                {
                    EventLogWriter.WriteToELog("SwitcherProDT", "Copying " + SystemPartsMasterFileInfo.FullName + " to " + Path.Combine(SystemPartsMasterFileInfo.Directory.FullName, SystemPartsFileName));

                    File.Copy(SystemPartsMasterFileInfo.FullName, Path.Combine(SystemPartsMasterFileInfo.Directory.FullName, SystemPartsFileName), true);
                    EventLogWriter.WriteToELog("SwitcherProDT", "Copied SystemPartsMaster to SystemParts");
                }
                // The creation times are copied from the master after every start, whether or not
                // the copy ran, so the check above matches next time.
                SystemPartsFileInfo = DesignMigrator.GetFileInfo(SystemPartsFileName);
                SystemPartsFileInfo.CreationTimeUtc = SystemPartsMasterFileInfo.CreationTimeUtc;
                SystemPartsFileInfo.CreationTime = SystemPartsMasterFileInfo.CreationTime;

                // Check whether user has .Net framework 3.5 with SP1 installed or not. 
                // Application will be closed after message is displayed to the user
                EventLogWriter.WriteToELog("SwitcherProDT", " Begin Check for .Net 3.5 Installtion");

                #region Check And Install .Net 3.5

                // Install35sp1 kills this process, so Main never goes on without SP1.
                if (!IsNet35SP1Installed())
                {
                    MessageBox.Show("SwitcherPro Desktop now requires .Net 3.5 SP1.\nYou will now be asked to install .Net 3.5 SP1\n", "SwitcherPro Desktop - .Net 3.5 SP1 Installation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Install35sp1();
                }

                #endregion

                EventLogWriter.WriteToELog("SwitcherProDT", "End Check for .Net 3.5 Installtion");

                #region Check and Install SQL Compact 3.5 SP1

                EventLogWriter.WriteToELog("SwitcherProDT", " Begin Check for SQL Compact Installation");

                // When the runtime is missing, this call ends in ReStartApplication, which kills
                // the process if it is the only instance.
                InstallSQLCompact();

                EventLogWriter.WriteToELog("SwitcherProDT", " End Check for SQL Compact Installation");

                #endregion

                #region Check If The Database Is Up To Date
                // Check if we've already ran the upgrade routine
                CheckTheDBVersion();
                #endregion

                #region Save the Config File
                // Save the config settings
                if (DesignMigrator.IsDBPathRelativePath("SwitcherProConnectionStringDbo") || DesignMigrator.IsDBPathRelativePath("SystemPartsLibrary"))
                {
                    // The config is updated only when either connection entry uses a relative
                    // database path.
                    DesignMigrator.UpdateConfigFile();
                }
                #endregion

                #region Encrypt The Connection String

                // Get the configuration file.
                string exePath = Assembly.GetExecutingAssembly().Location;

                Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
                ConfigurationSection section = config.GetSection("connectionStrings");
                // Check if the section is currently protected.
                // DPAPI is Windows-only: under Mono the section is left as it is (Save would empty the file).
                if (!section.SectionInformation.IsProtected && Type.GetType("Mono.Runtime") == null)
                {
                    section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                    config.Save();
                    
                }

                #endregion

                // Matches the first argument without regard to case, so "test" and "Test" both
                // turn on test mode.
                if (args.Length > 0 && args[0].ToUpper().Equals("TEST"))
                {
                    TestMode.IsTestMode = true;
                }

                MainWnd mainDesignWindow=new MainWnd();

                MainWindow = mainDesignWindow;

                // Run blocks until the main window closes; only then does Exit run.
                Application.Run(mainDesignWindow);
                Application.Exit();

            }
            catch (Exception e)
            {
                // The exception is rethrown only while the main window exists and is not closing.
                // Before the window is built, or during its close, the error is dropped and Main
                // returns.
                MainWnd.SplashScreenStatus = MainWnd.SplashScreenStates.NeedsToComeDown;
                if (MainWindow != null)
                {
                    if (!MainWindow.IsClosing)
                    {
                        throw e;
                    }
                }
            }
        }



        /// <summary>
        /// Reads /proc/&lt;pid&gt;/cmdline, whose arguments are separated by NUL characters, and
        /// matches when any argument's file name equals this assembly's file name. For example,
        /// "mono\0/opt/app/SwitcherProDt.exe\0" gives a match on its second argument. The current
        /// process matches too. Any failure, such as no /proc or a process that has already exited,
        /// counts as no match.
        /// </summary>
        static bool IsThisProgram(Process process)
        {
            try
            {
                string programName = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                return Array.Exists(File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0'), argument => Path.GetFileName(argument) == programName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Gets a FileInfo Object for the specified file. This file must be in the program directory.
        static FileInfo GetFileInfo(string FileName)
        {
            Assembly thisApp1 = System.Reflection.Assembly.GetExecutingAssembly();
            string appLocation1 = thisApp1.Location;
            string datafilespath1 = appLocation1;
            // The program's folder, e.g. "C:\App\SwitcherProDt.exe" gives "C:\App". The
            // returned FileInfo is never null; callers check Exists.
            datafilespath1 = Path.GetDirectoryName(datafilespath1);
            // Builds only the path and does not touch the disk.
            FileInfo SystemPartsMasterFileInfo = new FileInfo(Path.Combine(datafilespath1, FileName));
            return SystemPartsMasterFileInfo;
        }

        //Creates a connection object for SQL Server Compact
        private static void GetSQLCompactConnectionObject()
        {
            FileInfo systemLibraryFileInfo = null;
            systemLibraryFileInfo = DesignMigrator.GetFileInfo(SystemLibraryFileName);
            var sqlconnectionString = "Data Source=" + systemLibraryFileInfo.FullName;

            new SqlCeConnection(sqlconnectionString);
        }


        /// <summary>
        /// Runs DesignMigrator.Update once per install, guarded by the DBUpdated.flag_ file in the
        /// program folder. The flag is created only after Update returns, so a failed upgrade is
        /// tried again on the next start.
        /// </summary>
        static void CheckTheDBVersion()
        {
            EventLogWriter.WriteToELog("SwitcherProDT", "Begin CheckTheDBVersion");

            FileInfo flagFile = GetFileInfo("DBUpdated.flag_");
            EventLogWriter.WriteToELog("SwitcherProDT", "CheckTheDBVersion. flagFile.FullName=" + flagFile.FullName + " flagFile.Exists=" + flagFile.Exists);


            if (!flagFile.Exists)
            {
                DesignMigrator.Update(true, false);
                flagFile.Create();

                EventLogWriter.WriteToELog("SwitcherProDT", "CheckTheDBVersion. flagFile created");
            }

            EventLogWriter.WriteToELog("SwitcherProDT", "End CheckTheDBVersion");
        }

        public static void Application_ThreadException(Object sender, ThreadExceptionEventArgs e)
        {
        }


        // SQLCompact3.5 SP1 is strictly required. We will not let the application to run without 
        // SQL Compact 3.5 SP1.
        private static bool IsSQLCompact35Installed
        {
            // Probes again on each read; nothing is cached across calls.
            get
            {
                try
                {
                    GetSQLCompactConnectionObject();
                    _IsSQLCompact35Installed = true;
                }
                catch (Exception ex)
                {
                    EventLogWriter.WriteToELog("SwitcherProDT", "In the property:" + ex.Message);
                    _IsSQLCompact35Installed = false;
                }
                return _IsSQLCompact35Installed;
            }
        }

        /// <summary>
        /// When the probe fails, the user first sees the install panel in a modal dialog, and the
        /// MSI is started only after that dialog closes. The form then switches to a DONE panel and
        /// reopens until the installer process exits, and the program then restarts. When the probe
        /// succeeds, only the log line runs.
        /// </summary>
        private static void InstallSQLCompact()
        {
            if (!IsSQLCompact35Installed)
            {
                // The process object and the form are created once, so a second call reuses them.
                if (sqlCompactInstallProcess == null)
                {
                    EventLogWriter.WriteToELog("SwitcherProDT", "Installing SQL Compact 3.5 SP1");
                    FileInfo sqlCompact3_5_MSI_Installer = null;
                    EventLogWriter.WriteToELog("SwitcherProDT", "Getting File Info for 3.5 Installer ");
                    sqlCompact3_5_MSI_Installer = DesignMigrator.GetFileInfo(SQLCOmpact3_5_MSI_InstallerFileName);

                    sqlCompactInstallProcess = new Process();

                    sqlCompactInstallProcess.StartInfo.FileName = sqlCompact3_5_MSI_Installer.FullName;
                }
                if (installSQLCompactMessageForm == null)
                {
                    installSQLCompactMessageForm = new InstallSQLCompactMessage();
                }

                installSQLCompactMessageForm.installMessagePanel.Visible = true;
                installSQLCompactMessageForm.installMessagePanel.BringToFront();
                installSQLCompactMessageForm.usingMessagepanel.Visible = false;
                installSQLCompactMessageForm.lblClickDoneAfterInstallation.Visible = false;

                installSQLCompactMessageForm.ShowDialog();

                sqlCompactInstallProcess.Start();
                installSQLCompactMessageForm.installMessagePanel.Visible = false;
                installSQLCompactMessageForm.usingMessagepanel.Visible = true;
                installSQLCompactMessageForm.usingMessagepanel.BringToFront();
                installSQLCompactMessageForm.lblClickDoneAfterInstallation.Visible = true;

                installSQLCompactMessageForm.btnContinue.Text = "DONE";

                #region
                // Each DONE click closes the dialog; the loop reopens it while the installer is
                // still running, so the user cannot get past it early.
                while (!sqlCompactInstallProcess.HasExited)
                {
                    installSQLCompactMessageForm.ShowDialog();
                }
                #endregion

                // If more than one process has this name, ReStartApplication returns without
                // killing, and the log line below still runs.
                ReStartApplication();
            }
            EventLogWriter.WriteToELog("SwitcherProDT", "SQL Compact Installed");

        }
        /// <summary>
        /// True only when 3.5 is installed and its service pack level is exactly 1. For example,
        /// level 0 gives false, so the SP1 installer is launched.
        /// </summary>
        private static bool IsNet35SP1Installed()
        {
            bool IsInstalled = FrameworkVersionDetection.IsInstalled(FrameworkVersion.Version35);
            if (IsInstalled)
            {
                if (Convert.ToInt32(FrameworkVersionDetection.GetServicePackLevel(FrameworkVersion.Version35)) == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts dotnetfx35setup.exe, which is given without a folder, waits one second, and then
        /// kills this process, so the rest of startup never runs after it.
        /// </summary>
        private static void Install35sp1()
        {
            Process net35Sp1InstallProcess = null;
            net35Sp1InstallProcess = new Process();

            net35Sp1InstallProcess.StartInfo.FileName = "dotnetfx35setup.exe";
            net35Sp1InstallProcess.Start();
            Thread.Sleep(1000);

            Process.GetCurrentProcess().Kill();
        }

        public static void ReStartApplication()
        {
            string AppLocation;
            AppLocation = Assembly.GetExecutingAssembly().Location;
            // Keeps the trailing separator, e.g. "C:\App\SwitcherProDt.exe" becomes "C:\App\", so
            // the restarter name can be appended directly.
            AppLocation = Path.GetDirectoryName(AppLocation) + Path.DirectorySeparatorChar;
            Console.WriteLine(AppLocation);
            Thread.Sleep(1000);
            // The restarter runs only when this is the single process with this name; otherwise
            // the method returns and the current process goes on.
            Process currentProcesses = Process.GetCurrentProcess();
            Process[] processesByName = Process.GetProcessesByName(currentProcesses.ProcessName);
            if (processesByName.Length == 1)
            {
                // The path becomes the program folder plus AppRestarter.exe, for example
                // "C:\App\AppRestarter.exe". That program is started, and then this process kills
                // itself.
                string appRestarterPath = AppLocation + "AppRestarter.exe";
                Process appRestarterpProcess = new Process() { StartInfo = { FileName = appRestarterPath } };
                appRestarterpProcess.Start();

                Process.GetCurrentProcess().Kill();
            }
        }

    }
}
