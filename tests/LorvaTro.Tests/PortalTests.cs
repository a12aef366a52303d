/*
 * Drives the portal form and its dialogs in-process against a temporary site. Portal builds a
 * Site, points zaiko.ini's DIRSET APPS at SITE/apps, lets a test lay out files and ini keys, then
 * runs the start-up as LorvaTroPortal.exe. Open resets the shared option count and processing flag
 * and shows a fresh form, which reads the ini as it stands at that moment. Tests read private
 * controls by reflection through C and invoke private handlers through Site.Call. Anything that
 * may open a dialog runs inside Site.Answering, which closes the dialog and records its texts.
 * Because Gc_kvpVariable and Gc_Variable are static, every ini change must come before the Open or
 * Start that should see it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LorvaTroPortal;
using Xunit;
using VersionInfo = LorvaTroPortal.FrmLorvaTroPortal.VersionInfo;

namespace LorvaTro.Tests
{
    /// <summary>The portal's screen and buttons.</summary>
    public class PortalTests
    {
        /// <summary>
        /// The layout callback runs after APPS is set but before Start, so files and keys it writes
        /// are in place when the start-up reads them. A failed Start fails the test at once.
        /// </summary>
        static Site Portal(Action<Site> layout = null)
        {
            Site s = new Site();
            s.SetIni("zaiko.ini", "DIRSET", "APPS", s.P("apps") + "/");     // Mono drops a backslash before a file name in arguments
            if (layout != null) layout(s);
            Assert.True(s.Start("LorvaTroPortal.exe"));
            return s;
        }

        static FrmLorvaTroPortal Open()
        {
            // Both values are static and outlive the previous form. Without the reset, option rows
            // counted by an earlier Open would add to this one, and the exact counts asserted
            // later would not hold.
            Gc_kvpVariable.Pi_OptCnt = 0;
            Gc_kvpVariable.Pb_bProcessing = false;
            FrmLorvaTroPortal f = new FrmLorvaTroPortal();
            f.Show();
            return f;
        }

        /// <summary>
        /// Reads a named instance field of the form by reflection, so each test depends on the
        /// form's control field names staying as they are.
        /// </summary>
        static T C<T>(FrmLorvaTroPortal f, string name) { return Site.Field<T>(f, name); }

        [Fact]
        public void MenuComesFromIniAndOptionRowsSetTheHeight()
        {
            using (Site s = Portal(x =>
            {
                // RUN_PG1 and RUN_PG7 point at a script that exists, and RUN_PG2 at a file that
                // does not. "#APPS" resolves through DIRSET APPS, while RUN_PG7 gives the folder
                // literally.
                x.Script("apps/app1.sh", "true");
                x.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_PG1", "#APPS,app1.sh");
                x.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_NM1", "在庫");
                x.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_PG2", "#APPS,missing.exe");
                x.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_PG7", x.P("apps") + "/,app1.sh");
                x.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_NM7", "帳票");
            }))
            using (FrmLorvaTroPortal f = Open())
            {
                Assert.Equal("在庫", C<Button>(f, "BtnPG1").Text);
                Assert.True(C<Button>(f, "BtnPG1").Visible);
                Assert.False(C<Button>(f, "BtnPG2").Visible);
                Assert.Equal("帳票", C<Button>(f, "BtnPG7").Text);
                Assert.Equal(1, Gc_kvpVariable.Pi_OptCnt);
                // With one option row the height is 700 − 53 = 647. With no option row, the
                // assertion further down expects two 53-pixel rows removed: 700 − 106 = 594.
                Assert.Equal(700 - 53, Gc_kvpVariable.Pi_FormHeight);
                Assert.True(C<Label>(f, "LblOption").Visible);
                Assert.False(C<Button>(f, "BtnRemote").Visible);               // no REMO_PG

                // no option row: the option header goes and the form loses two rows
                s.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_PG7", "");
                // A second form re-reads the ini, so the emptied RUN_PG7 takes effect without a
                // new Start.
                using (FrmLorvaTroPortal g = Open())
                {
                    Assert.Equal(0, Gc_kvpVariable.Pi_OptCnt);
                    Assert.Equal(700 - 2 * 53, Gc_kvpVariable.Pi_FormHeight);
                    Assert.False(C<Label>(g, "LblOption").Visible);
                }
            }
        }

        [Fact]
        public void ServerBackupButtonShowsTheLastBackupAndChildAndHeadOfficeVariants()
        {
            using (Site s = Portal())
            {
                // LormeNo.exe exists but bupdate.txt does not, so the button is expected to show
                // the no-backup text in red.
                s.Write("main/LormeNo.exe", "");
                using (FrmLorvaTroPortal f = Open())
                {
                    Assert.Equal("バックアップ機能(サーバー)\nバックアップ未取得", C<Button>(f, "BtnSVBackup").Text);
                    Assert.Equal(Color.Red, C<Button>(f, "BtnSVBackup").BackColor);
                }
                // bupdate.txt holds DateTime.ToString() in the current culture and is shown
                // verbatim. A one-day-old backup is white and an eight-day-old one is red, so the
                // limit lies somewhere in between.
                string recent = DateTime.Now.AddDays(-1).ToString();
                s.Write("main/bupdate.txt", recent);
                using (FrmLorvaTroPortal f = Open())
                {
                    Assert.Equal("バックアップ機能(サーバー)\n" + recent, C<Button>(f, "BtnSVBackup").Text);
                    Assert.Equal(Color.White, C<Button>(f, "BtnSVBackup").BackColor);
                }
                s.Write("main/bupdate.txt", DateTime.Now.AddDays(-8).ToString());
                using (FrmLorvaTroPortal f = Open())
                {
                    Assert.Equal(Color.Red, C<Button>(f, "BtnSVBackup").BackColor);
                }

                // child terminal: no notices, data buttons disabled
                s.Write("ini/start.ini", "[DIRSET]\r\nRCV_DIR=\\\\PARENT\\SDN\\recv\r\n");
                // Start runs again so that the RCV_DIR in start.ini, a UNC path to another
                // machine, is read and makes this terminal a child.
                Assert.True(s.Start("LorvaTroPortal.exe"));
                using (FrmLorvaTroPortal f = Open())
                {
                    Assert.False(C<DataGridView>(f, "DgvMessage").Visible);
                    Assert.False(C<Button>(f, "BtnSVBackup").Enabled);
                    Assert.Equal(Color.White, C<Button>(f, "BtnSVBackup").BackColor);
                }

                // head office: no server backup, the dock button takes its place
                File.Delete(s.P("ini/start.ini"));
                // start.ini was removed first so the child setting does not carry over. Start is
                // then expected to find this .mde under SV_TOGODB and set Gb_Honbu.
                s.Write("SV_TOGODB/LorvaTroHonbuPG.mde", "");
                Assert.True(s.Start("LorvaTroPortal.exe"));
                Assert.True(Gc_Variable.Gb_Honbu);
                using (FrmLorvaTroPortal f = Open())
                {
                    Assert.False(C<Button>(f, "BtnSVBackup").Visible);
                    // The dock button is expected to move to the left edge of the hidden server
                    // backup button.
                    Assert.Equal(C<Button>(f, "BtnSVBackup").Left, C<Button>(f, "BtnDock").Left);
                }
            }
        }

        /// <summary>
        /// Collects each grid row's title from cell 5 in grid order, so the result also shows the
        /// sort.
        /// </summary>
        static string[] Titles(FrmLorvaTroPortal f)
        {
            List<string> t = new List<string>();
            foreach (DataGridViewRow r in C<DataGridView>(f, "DgvMessage").Rows) t.Add((string)r.Cells[5].Value);
            return t.ToArray();
        }

        [Fact]
        public void NoticeListFiltersSortsAndShowsTheUnreadBanner()
        {
            // INSTALL_DATE is 2025/06/01. Each notice file name is msg, ten digits, then two
            // eight-digit dates, and c6's name lacks the second date.
            using (Site s = Portal(x => x.SetIni("LorvaTroPortal.ini", "INSTALL", "INSTALL_DATE", "2025/06/01")))
            {
                s.Notice("msg/msg00000000012026010120991231.CSV", "c1", "2026/01/01", "1", "1", "古い", "2026/01/02 00:00:00");
                s.Notice("msg/msg00000000022026020120991231.CSV", "i2", "2026/02/01", "1", "1", "新しい", "2026/03/01 00:00:00", imp: "2");
                s.Notice("msg/msg00000000032099010120991231.CSV", "c3", "2099/01/01", "1", "0", "未来", "2099/01/01 00:00:00");
                s.Notice("msg/msg00000000042025010120991231.CSV", "c4", "2025/01/01", "1", "0", "導入前", "2025/01/01 00:00:00");
                s.Notice("msg/msg00000000052026010120991231.CSV", "c5", "2026/01/01", "3", "0", "他の版", "2026/01/01 00:00:00", major: "x", minor: "V2026.01.01 01");
                s.Notice("msg/msg000000000620260101.CSV", "c6", "2026/01/01", "1", "0", "名前違い", "2026/01/01 00:00:00");
                using (FrmLorvaTroPortal f = Open())
                {
                    // Of the six notices, only i2 and c1 are expected to remain. c3 is dated 2099,
                    // c4 predates the install date, c5 names major "x", and c6 has a short name.
                    // i2 comes first because its update time, 2026/03/01, is later than c1's
                    // 2026/01/02.
                    Assert.Equal(new[] { "新しい", "古い" }, Titles(f));
                    DataGridViewRow top = C<DataGridView>(f, "DgvMessage").Rows[0];
                    // i2 was written with imp "2", which shows as the importance mark in cell 2.
                    // Status "1" shows as read in cell 4. Both shown notices are read, so the
                    // unread banner stays hidden.
                    Assert.Equal("！重要", top.Cells[2].Value);
                    Assert.Equal("確認済", top.Cells[4].Value);
                    Assert.False(C<Label>(f, "LblUnconfirmedMsg").Visible);
                }
                // c7 has kbn 2 and status 0, so the next form has an unread notice and shows the
                // banner.
                s.Notice("msg/msg00000000072026010120991231.CSV", "c7", "2026/01/01", "2", "0", "未読", "2026/01/01 00:00:00");
                using (FrmLorvaTroPortal f = Open())
                {
                    Assert.True(C<Label>(f, "LblUnconfirmedMsg").Visible);
                }
            }
        }

        [Fact]
        public void VersionAnnouncementsAreKeptInPgver()
        {
            // DLVER_TENPO1 = t2020 ties slot 1 to the major key that the kbn 3 and kbn 4 notices
            // below name.
            using (Site s = Portal(x => x.SetIni("zaiko.ini", "CONNECT", "DLVER_TENPO1", "t2020")))
            {
                using (FrmLorvaTroPortal f = Open())
                {
                    // the installed version (read from the .mde through Jet on Windows)
                    f.mVersionInfo_PG.Add(new VersionInfo { Ver = "t2020", Version = "V2026.01.01 01" });
                    // The notices are written after Open, so Pf_MsgLoad is called directly to load
                    // them. kbn 3 announces a latest version and kbn 4 a support end.
                    s.Notice("msg/msg00000000012026010120991231.CSV", "c1", "2026/01/01", "3", "0", "版", "2026/01/02 00:00:00", major: "t2020", minor: "V2026.12.01 01");
                    s.Notice("msg/msg00000000022026010120991231.CSV", "c2", "2026/01/01", "4", "0", "終了", "2026/01/01 00:00:00", major: "t2020", minor: "V2025.01.01 01");
                    Assert.True(f.Pf_MsgLoad());
                    Assert.Equal(new[] { "版", "終了" }, Titles(f));
                    // Pf_MsgLoad stores each announcement under PGVER as the major key, a tab,
                    // then the version, in LatestVER1 and StopVER1.
                    Assert.Equal("t2020\tV2026.12.01 01", s.Ini("LorvaTroPortal.ini", "PGVER", "LatestVER1"));
                    Assert.Equal("t2020\tV2025.01.01 01", s.Ini("LorvaTroPortal.ini", "PGVER", "StopVER1"));
                }
                // A fresh form reads PGVER back into mVersionInfo_Latest and mVersionInfo_Stop, so
                // the announcements outlive the notice files.
                using (FrmLorvaTroPortal f = Open())
                {
                    Assert.Equal("V2026.12.01 01", f.mVersionInfo_Latest[0].Version);
                    Assert.Equal("V2025.01.01 01", f.mVersionInfo_Stop[0].Version);
                }
            }
        }

        [Fact]
        public void DetailMarksTheNoticeReadAndShowsIt()
        {
            using (Site s = Portal())
            {
                s.Notice("msg/msg00000000012026010120991231.CSV", "c1", "2026/01/01", "1", "0", "詳細", "2026/01/01 00:00:00");
                using (FrmLorvaTroPortal f = Open())
                {
                    // Answering records each dialog as its title, then every control's text,
                    // joined by "|": here the window title, the close button, the body, the title
                    // and the date.
                    List<string> seen = Site.Answering(() => Site.Call(f, "Pf_CallDetail"));
                    Assert.Equal(new[] { "お知らせ詳細|閉じる|詳細の本文|詳細|2026/01/01" }, seen.ToArray());
                    // Field 4 of the record is the status. Opening the detail rewrites it to "1"
                    // in the file, and the grid row then shows as read.
                    Assert.Equal("1", s.Read("msg/msg00000000012026010120991231.CSV").Split('\t')[4]);
                    Assert.Equal("確認済", C<DataGridView>(f, "DgvMessage").Rows[0].Cells[4].Value);
                }
            }
        }

        [Fact]
        public void ReloadDownloadsNoticesAndShowsThem()
        {
            using (Site s = Portal())
            using (FrmLorvaTroPortal f = Open())
            {
                // zaiko.ini's FTP SERVER_DIR (..\server\ from main) maps to SITE/server. Reload is
                // expected to bring this file into the site's msg folder and refresh the grid with
                // it.
                s.Notice("server/msg/common/msg00000000012026010120991231.CSV", "c1", "2026/01/01", "1", "0", "サーバ", "2026/01/01 00:00:00");
                List<string> seen = Site.Answering(() => Site.Call(f, "BtnReload_Click", null, EventArgs.Empty));
                Assert.Contains("お知らせの再読み込みが終了しました。", string.Join("\n", seen));
                Assert.Equal(new[] { "サーバ" }, Titles(f));
            }
        }

        [Fact]
        public void VersionUpProgressReportsWhetherAVersionCame()
        {
            // DLVER_COMMON1 names the package slot whose tar and .date files are looked up under
            // server/release.
            using (Site s = Portal(x => x.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON1", "portal")))
            {
                s.Write("pkg/new.txt", "new");
                s.Tar("server/release/DLVER_COMMON1_NewVersion.tar", "pkg");
                s.Write("server/release/DLVER_COMMON1_NewVersion.date", "2026/12/01 10:00:00");
                // The first check finds a newer .date and unpacks the tar into
                // release/DLVER_COMMON1, returning Yes. A second check with the same date returns
                // No.
                using (frmProgressForm p = new frmProgressForm { Ps_Process = ProcessType.VerUp })
                {
                    Assert.Equal(DialogResult.Yes, p.ShowDialog());
                }
                Assert.Equal("new", s.Read("release/DLVER_COMMON1/new.txt"));
                using (frmProgressForm p = new frmProgressForm { Ps_Process = ProcessType.VerUp })
                {
                    Assert.Equal(DialogResult.No, p.ShowDialog());
                }
                // Without the tanavan transfer program the check cannot reach the server. The
                // dialog is then expected to return Cancel and report the failure in a message
                // box.
                File.Delete(s.P("tanavan/sftpvannet.exe"));
                using (frmProgressForm p = new frmProgressForm { Ps_Process = ProcessType.VerUp })
                {
                    DialogResult r = DialogResult.None;
                    List<string> seen = Site.Answering(() => r = p.ShowDialog());
                    Assert.Equal(DialogResult.Cancel, r);
                    Assert.Contains("バージョンアップの確認に失敗しました", string.Join("\n", seen));
                }
            }
        }

        [Fact]
        public void ProgramButtonsStartExeOrMdeThroughExepath()
        {
            using (Site s = Portal(x =>
            {
                x.Script("apps/app1.sh", "echo started > " + x.P("app1.out"));
                x.Script("apps/access.sh", "echo \"$@\" > " + x.P("access.out"));
                x.Write("apps/prog.mde", "");
                // The third field after the program name is passed as its argument. A .mde is not
                // started itself but through [MDB] EXEPATH, which receives the full .mde path
                // followed by that field.
                x.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_PG1", "#APPS,app1.sh,1");
                x.SetIni("LorvaTroPortal.ini", "BTNSET", "RUN_PG2", "#APPS,prog.mde,0");
                x.SetIni("zaiko.ini", "MDB", "EXEPATH", x.P("apps/access.sh"));
            }))
            using (FrmLorvaTroPortal f = Open())
            {
                Site.Call(f, "Pf_PG_Start", "BtnPG1");
                Site.Call(f, "Pf_PG_Start", "BtnPG2");
                // Gives both started scripts a second to write their output before it is read.
                System.Threading.Thread.Sleep(1000);
                Assert.Equal("started\n", s.Read("app1.out"));
                Assert.Equal(s.P("apps") + "/prog.mde 0\n", s.Read("access.out"));
            }
        }

        static bool Check(string method, VersionInfo announced, VersionInfo installed)
        {
            // Creates the form without running its constructor, so the check sees only the two
            // one-element lists passed in. Answering closes any message box the check opens.
            object portal = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FrmLorvaTroPortal));
            bool r = false;
            Site.Answering(() => r = (bool)Site.Call(portal, method, new List<VersionInfo> { announced }, new List<VersionInfo> { installed }));
            return r;
        }

        static VersionInfo V(string ver, string version) { return new VersionInfo { Ver = ver, Version = version }; }

        [Fact]
        public void SupportEndAndVersionUpChecks()
        {
            // support end: forced when the installed version is at or before the announced end
            Assert.True(Check("Pf_Chk_Stop", V("a", "V2025.06.01 01"), V("a", "V2025.01.01 01")));
            Assert.True(Check("Pf_Chk_Stop", V("a", "V2025.06.01 01"), V("a", "V2025.06.01 01")));
            Assert.False(Check("Pf_Chk_Stop", V("a", "V2025.06.01 01"), V("a", "V2026.01.01 01")));
            Assert.False(Check("Pf_Chk_Stop", V("a", ""), V("a", "V2025.01.01 01")));
            Assert.True(Check("Pf_Chk_Stop", V("b", "V2025.06.01 01"), V("a", "V2026.01.01 01")));

            // version up: offered when the announced version is newer; the first eight digits
            // count, also when a version has no more than eight
            Assert.True(Check("Pf_Chk_Verup", V("a", "2026.01.01"), V("a", "2025.01.01")));
            Assert.False(Check("Pf_Chk_Verup", V("a", "2025.01.01.01"), V("a", "2025.01.01.01")));
            Assert.False(Check("Pf_Chk_Verup", V("a", ""), V("a", "2025.01.01.01")));
        }

        [Fact]
        public void DockBackupAndRemoteButtonsRunTheirProgramsAndWait()
        {
            using (Site s = Portal(x =>
            {
                x.Script("main/LorvaTroDock.exe", "echo dock > " + x.P("dock.out"));
                x.Script("main/usb.sh", "echo usb > " + x.P("usb.out"));
                x.Script("main/remote.sh", "echo remote > " + x.P("remote.out"));
                // The backup program sleeps a second and then writes the time in yyyy/MM/dd
                // HH:mm:ss form. Reading the outputs right after the clicks works only because
                // each click waits for its program to end.
                x.Script("main/LormeNo.exe", "sleep 1; date '+%Y/%m/%d %H:%M:%S' > " + x.P("main/bupdate.txt"));
                x.SetIni("LorvaTroPortal.ini", "PGSET", "LBUP_PG", "usb.sh");
                x.SetIni("LorvaTroPortal.ini", "PGSET", "REMO_PG", "remote.sh");
            }))
            using (FrmLorvaTroPortal f = Open())
            {
                Assert.Equal(Color.Red, C<Button>(f, "BtnSVBackup").BackColor);
                Site.Call(f, "BtnDock_Click", null, EventArgs.Empty);
                Site.Call(f, "BtnUSBBackup_Click", null, EventArgs.Empty);
                Site.Call(f, "BtnRemote_Click", null, EventArgs.Empty);
                Site.Call(f, "BtnSVBackup_Click", null, EventArgs.Empty);
                Assert.Equal("dock\n", s.Read("dock.out"));
                Assert.Equal("usb\n", s.Read("usb.out"));
                Assert.Equal("remote\n", s.Read("remote.out"));
                // After the backup the button re-reads bupdate.txt, turns white and shows today's
                // date.
                Assert.Equal(Color.White, C<Button>(f, "BtnSVBackup").BackColor);
                Assert.Contains(DateTime.Now.ToString("yyyy/MM/dd"), C<Button>(f, "BtnSVBackup").Text);
            }
        }

        [Fact]
        public void TroubleShootingReappliesEveryPackage()
        {
            using (Site s = Portal(x =>
            {
                x.SetIni("zaiko.ini", "DIRSET", "DEST", x.P("dest"));
                // The slot's key "other,RUN" need not match the package folder name. Reapplying is
                // expected to go through release/DLVER_COMMON1 regardless.
                x.SetIni("zaiko.ini", "CONNECT", "DLVER_COMMON1", "other,RUN");
                x.Write("release/DLVER_COMMON1/o.txt", "o");
                // Setting.txt lists each file with its target, one tab-separated line per file.
                // #DEST resolves through zaiko.ini DIRSET DEST, so o.txt is expected to land in
                // SITE/dest.
                x.Write("release/DLVER_COMMON1/Setting.txt", "o.txt\t#DEST\r\n");
            }))
            using (FrmTroubleShooting t = new FrmTroubleShooting())
            {
                Site.Call(t, "BtnRelease_Click", null, EventArgs.Empty);
                Assert.Equal("プログラムの再適用が終了しました。", Site.Field<Label>(t, "LblResult").Text);
                Assert.Equal("o", s.Read("dest/o.txt"));
            }
        }
    }
}
