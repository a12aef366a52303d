/*
 * Runs the built programs as separate processes. It copies every .exe, .dll and .so from the test
 * output into SITE/main and starts control.exe under mono with MONO_PATH set to that folder. The
 * portal's PTL_STA batch then writes a pid, and the test kills that process. control must then
 * exit within ten seconds, the x.ldb file must be gone, and the log must hold control's end
 * message and the portal's Step6 message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace LorvaTro.Tests
{
    /// <summary>The programs as a user starts them: control.exe in a site runs its sequence,
    /// starts the portal, whose Program.Main runs the PTL_STA batch.</summary>
    public class ProgramTests
    {
        [Fact]
        public void ControlStartsThePortalWhichRunsItsStartBatch()
        {
            using (Site s = new Site())
            {
                foreach (string f in Directory.GetFiles(Site.Bin))
                {
                    if (f.EndsWith(".exe") || f.EndsWith(".dll") || f.EndsWith(".so")) File.Copy(f, Path.Combine(s.P("main"), Path.GetFileName(f)));
                }
                s.SetIni("LorvaTroPortal.ini", "MSG", "DL_DATE", Site.Today);
                s.SetIni("LorvaTroPortal.ini", "BATSET", "PTL_STA", s.P("bat") + "/,ptl.bat");
                s.Write("bat/ptl.bat", "echo $PPID > " + s.P("portal.pid"));
                s.Write("main/x.ldb", "");

                ProcessStartInfo start = new ProcessStartInfo("mono", "control.exe") { WorkingDirectory = s.P("main"), UseShellExecute = false };
                start.EnvironmentVariables["MONO_PATH"] = s.P("main");      // as run.sh sets it
                Process control = Process.Start(start);
                // Polls every 100 ms, up to 600 times (60 seconds), for the batch to have run.
                for (int i = 0; i < 600 && !File.Exists(s.P("portal.pid")); i++) Thread.Sleep(100);
                Assert.True(File.Exists(s.P("portal.pid")));
                Thread.Sleep(200);
                Process.GetProcessById(int.Parse(s.Read("portal.pid").Trim())).Kill();
                Assert.True(control.WaitForExit(10000));
                Assert.False(File.Exists(s.P("main/x.ldb")));
                string log = File.ReadAllText(s.P("log/LorvaTroPortal.log"));
                Assert.Contains("コントロールを終了します。", log);
                Assert.Contains("ポータル-起動MainのStep6.システム起動中チェックが終了しました。", log);
            }
        }
    }
}
