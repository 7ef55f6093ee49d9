/*
 * Starts a copy of the built program in a fresh temporary folder that has no SystemParts.plib, and
 * checks that the program makes one byte-for-byte equal to NewSystemPartsMaster.plib. The copy
 * gets the assemblies, the config, the master library and a DBUpdated.flag_ file created
 * beforehand. The test waits for the file to appear, and in the end kills the process if it is
 * still running and deletes the whole temporary tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace SwitcherPro.Tests.Desktop
{
    /// <summary>
    /// Program.Main on a copy of the program's folder, run as the program itself runs.
    /// </summary>
    public class ProgramStartTests
    {
        [Fact]
        public void Main_CopiesTheMasterPartsLibraryWhenSystemPartsIsMissing()
        {
            string output = AppDomain.CurrentDomain.BaseDirectory;
            // The program sits one level down, so deleting the parent folder also removes anything
            // written beside it through ../ paths.
            string folder = Path.Combine(Path.GetTempPath(), "SwitcherProStart-" + Guid.NewGuid().ToString("N"), "Program");
            Directory.CreateDirectory(folder);
            foreach (string pattern in new[] { "*.dll", "SwitcherProDT.exe.config", "NewSystemPartsMaster.plib" })
                foreach (string file in Directory.GetFiles(output, pattern))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            // Under a name of its own, so that a SwitcherProDT already running here does not stop it.
            string program = "SwitcherProStartTest" + Guid.NewGuid().ToString("N") + ".exe";
            File.Copy(Path.Combine(output, "SwitcherProDT.exe"), Path.Combine(folder, program));
            // The config is copied under the new name as well, because .NET reads the config file
            // named after the executable.
            File.Copy(Path.Combine(output, "SwitcherProDT.exe.config"), Path.Combine(folder, program + ".config"));
            File.Create(Path.Combine(folder, "DBUpdated.flag_")).Close();
            string systemParts = Path.Combine(folder, "SystemParts.plib");

            bool onMono = Type.GetType("Mono.Runtime") != null;
            // Under Mono the executable runs through the mono command, with the program file as
            // its argument.
            Process running = Process.Start(new ProcessStartInfo(onMono ? "mono" : Path.Combine(folder, program),
                                                                 onMono ? program : "") { WorkingDirectory = folder, UseShellExecute = false });
            try
            {
                // Polls up to 300 times at 100 ms, about 30 s, and stops early once the file
                // appears or the process exits.
                for (int wait = 0; wait < 300 && !File.Exists(systemParts) && !running.HasExited; wait++)
                    Thread.Sleep(100);
                // An extra half second, so that a file still being written is complete before its
                // bytes are compared.
                Thread.Sleep(500);
                Assert.True(File.Exists(systemParts));
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "NewSystemPartsMaster.plib")), File.ReadAllBytes(systemParts));
            }
            finally
            {
                if (!running.HasExited)
                    running.Kill();
                running.WaitForExit();
                Directory.Delete(Path.GetDirectoryName(folder), true);
            }
        }
    }
}
